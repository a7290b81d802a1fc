/*
 * Builds pipe-delimited key=value requests for funds summary, exchange master, smart order routing
 * log, funds, fund allocation, collateral benefit, credit for sale and margin reports. It encrypts
 * each request and sends it through a new TradingWCFClient asynchronous call. Each reply handler
 * passes the result to CommonMethods.ValidateSession when the call had no transport error. It
 * turns the response SLDataSet into a GridDataTable only when Result is non-null and
 * ResponseStatus is true. Six of the eight replies go through a BackgroundWorker: the completion
 * handler or DoWork creates a per-report ReportEventArgs field, DoWork fills it on a pool thread,
 * and RunWorkerCompleted raises the matching report event with it. The funds summary and exchange
 * master replies are converted directly in their completion handlers, and most report tables get
 * two hidden columns from AddExtraColumns before binding.
 */
using System;
using System.Linq;
using IxtaVel.Trading.TradingWCF;
using System.ComponentModel;
using System.Windows;
using IxtaVel.Common;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Controls;
using System.Windows.Resources;
using IxtaVel.UI;

namespace IxtaVel.Trading
{
    public partial class Reports
    {
        /// <summary>
        /// This method is used to create a Funds Summary request.
        /// </summary>
        /// <param name="strPeriodicityID"></param>
        public string CreateFundsSummaryRequest(string strPeriodicityID)
        {
            // The builder is created outside the try. If reading a User property throws, for
            // example Trim on a null UserId, the error is logged and the text appended so far is
            // returned instead of an exception reaching the caller.
            StringBuilder strbRequest = new StringBuilder();

            try
            {

                // Each field is written as key=value, and fields are joined by a single "|" with
                // no trailing separator. For UserId " u7 " and periodicity "2", the text begins
                // with the UserId flag followed by "=u7|" and ends with "|6003=2".
                strbRequest.Append(MessageFlags.UserId + "=" + IxtaVel.Common.User.UserId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.GroupId + "=" + IxtaVel.Common.User.GroupId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.UserCode + "=" + IxtaVel.Common.User.UserCode.Trim());
                strbRequest.Append("|");
                // Some keys are written as literal numbers and others come from MessageFlags. The
                // four identity values are trimmed, but ManagerVersion and SITemplateId are
                // appended exactly as User holds them.
                strbRequest.Append("5004=" + IxtaVel.Common.User.GroupCode.Trim());
                strbRequest.Append("|");
                strbRequest.Append("5016=" + IxtaVel.Common.User.ManagerVersion);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + IxtaVel.Common.User.SITemplateId);
                strbRequest.Append("|");
                // The periodicity is appended without checks. Because C# concatenation treats null
                // as empty, a null or empty id gives "6003=" with nothing after it.
                strbRequest.Append("6003=" + strPeriodicityID);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundsSummaryRequest", ex);
            }
            return strbRequest.ToString();
        }

        /// <summary>
        /// Asks TradingWCF for the funds summary of the periodicity; evtFundsSummaryCompleted
        /// carries the reply's table in BindableGridDataTable.
        /// </summary>
        public void GetFundsSummary(string strPeriodicityID)
        {
            // A new client is created for every request, and the completion handler is attached
            // only to that instance. Replies to other requests therefore never reach this
            // subscription.
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The request is built and encrypted first, then the handler is attached, and only
                // then is the async call started, so the completion is always raised after the
                // subscription exists.
                string strEncoded = TradingMethods.Encrypt(CreateFundsSummaryRequest(strPeriodicityID));
                objWCFClient.GetFundsSummaryCompleted += new EventHandler<GetFundsSummaryCompletedEventArgs>(objWCFClient_GetFundsSummaryCompleted);
                // The encrypted text is sent with the session token and transaction id read from
                // User at call time. An exception while building or sending is only logged, and
                // fundsSummaryCompleted is then never raised for this request.
                objWCFClient.GetFundsSummaryAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundsSummary", ex);
            }
        }

        /// <summary>
        /// Runs when the funds summary call finishes. Session validation runs whenever there was no
        /// transport error, even if Result is null or ResponseStatus is false. Unlike the other
        /// reports, the table is converted here without AddExtraColumns. It is handed over as
        /// BindableGridDataTable rather than through BindableDataSources and BindableDataColumns.
        /// </summary>
        void objWCFClient_GetFundsSummaryCompleted(object sender, GetFundsSummaryCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    // The args and table are created only on success, so on an error, a null
                    // result or a false status fundsSummaryCompleted is not raised. Exceptions
                    // from conversion or from a subscriber are logged here.
                    objEvtArgs.BindableGridDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    if (fundsSummaryCompleted != null)
                        fundsSummaryCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetFundsSummaryCompleted", ex);
            }
        }

        /// <summary>
        /// This method is used to GetExchangeMaster.
        /// </summary>
        /// <param name="strSITemplateId"></param>
        public void GetExchangeMaster(string strSITemplateId)
        {
            // Follows the same sequence as GetFundsSummary: new client, handler attached, then the
            // encrypted request sent with OCToken and OCTransactionId. A failure before sending is
            // logged, and getExchangeMasterCompleted then does not follow.
            TradingWCFClient tWCF = new TradingWCFClient();

            try
            {
                string strRequest1 = TradingMethods.Encrypt(CreateExchangeMasterRequest(strSITemplateId));
                tWCF.GetExchangeMasterCompleted += new EventHandler<GetExchangeMasterCompletedEventArgs>(objWCFClient_GetExchangeMasterCompleted);
                tWCF.GetExchangeMasterAsync(strRequest1, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetExchangeMaster", ex);
            }

        }

        /// <summary>
        /// This method are used to objWCFClient_GetExchangeMasterCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objWCFClient_GetExchangeMasterCompleted(object sender, GetExchangeMasterCompletedEventArgs e)
        {
            // The catch only rethrows. An exception from session validation, table generation,
            // AddExtraColumns or a subscriber therefore leaves this handler unlogged and goes to
            // whatever raised the WCF completion.
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // Exchange master is the only report here that passes true to
                    // GenerateFormattedGridDataSet. Its table replaces whatever ReportsDataTable
                    // held from an earlier report, and the hidden columns are added to that stored
                    // table in place.
                    SLDataSet memtrSLDataset = e.Result.ResponseSLDataSet;

                    ReportsDataTable = GenerateFormattedGridDataSet(memtrSLDataset, true);

                    AddExtraColumns(ReportsDataTable);
                    // A new args object is built per response, and getExchangeMasterCompleted is
                    // raised only when the response succeeded. On failure subscribers hear nothing.
                    ReportEventArgs report = new ReportEventArgs();
                    // Rows are bound under the "TBData" key, which every grid report in this file
                    // except funds summary uses, together with the column list of the same table.
                    report.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    report.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (getExchangeMasterCompleted != null)
                    {
                        getExchangeMasterCompleted(this, report);
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// This method is used to Create Exchange Master Request.
        /// </summary>
        /// <param name="strSITemplateId"></param>
        public string CreateExchangeMasterRequest(string strSITemplateId)
        {
            StringBuilder requestBuilder = new StringBuilder();
            try
            {
                // Joins AllowedSegments with commas and then cuts the trailing comma, so {"1","4"}
                // becomes "1,4," and then "1,4". With no segments the text stays empty and the
                // request carries "AMSegIds=" with no value.
                string strSegmentID = string.Empty;
                foreach (string value in User.AllowedSegments)
                    strSegmentID = strSegmentID + value + ",";
                // IsNullOrEmpty keeps Substring from running on an empty string. Every loop pass
                // appends a comma, so any non-empty result ends in one and loses exactly one
                // character. If AllowedSegments is null, the foreach throws before anything is
                // appended, and an empty request string is returned.
                if (!string.IsNullOrEmpty(strSegmentID) && strSegmentID.LastIndexOf(',') == strSegmentID.Length - 1)
                    strSegmentID = strSegmentID.Substring(0, strSegmentID.Length - 1);

                // Here the template id comes from the argument rather than User.SITemplateId, and
                // the segment list is keyed by the text AMSegIds rather than a number.
                requestBuilder.Append(MessageFlags.UserId + "=" + User.UserId.Trim());
                requestBuilder.Append("|");
                requestBuilder.Append(MessageFlags.GroupId + "=" + User.GroupId.Trim());
                requestBuilder.Append("|");
                requestBuilder.Append("5016=" + User.ManagerVersion);
                requestBuilder.Append("|");
                requestBuilder.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                requestBuilder.Append("|");
                requestBuilder.Append("AMSegIds=" + strSegmentID);

            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateExchangeMessagesRequest", e);

            }
            return requestBuilder.ToString();
        }


        /// <summary>
        /// This method are used to GetSORLog.
        /// </summary>
        /// <param name="strToken"></param>
        public void GetSORLog(string strToken)
        {
            TradingWCFClient objClient1 = new TradingWCFClient();

            try
            {

                // The request goes out through tws, and GetSORLogsAsync receives only
                // OCTransactionId with no OCToken. Exceptions while building or sending are
                // logged, and GetSORLogCompleted then does not follow.
                TradingWCFClient tws = new TradingWCFClient();
                string appendrequestString = TradingMethods.Encrypt(CreateSORLogRequest(strToken));
                tws.GetSORLogsCompleted += new EventHandler<GetSORLogsCompletedEventArgs>(objClient_GetSORLogsCompleted);
                tws.GetSORLogsAsync(appendrequestString, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetSORLog", ex);
            }
        }

        /// <summary>
        /// This method is used to create a SOR request.
        /// </summary>
        /// <param name="strToken"></param>

        private string CreateSORLogRequest(string strToken)
        {
            StringBuilder strbRequest = new StringBuilder();
            try
            {

                // The SOR log request has three fields: the trimmed user code, the caller's token
                // under key 7, and the user's template id. For token "T1" the middle field is
                // "7=T1".
                strbRequest.Append(MessageFlags.UserCode + "=" + User.UserCode.Trim());
                strbRequest.Append("|");
                strbRequest.Append("7=" + strToken);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderRouting.cs", "CreateSORLogRequest", ex);
            }
            return strbRequest.ToString();
        }
        /// <summary>
        /// Hands the whole completion args to a new BackgroundWorker, so session validation and
        /// grid conversion run on a pool thread. This handler has no try of its own, unlike the
        /// other completion handlers here.
        /// </summary>
        private void objClient_GetSORLogsCompleted(object sender, GetSORLogsCompletedEventArgs e)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgwSORlog_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSORlog_RunWorkerCompleted);
            bgw.RunWorkerAsync(e);
        }
        /// <summary>
        /// As with any BackgroundWorker started from a thread that has a synchronization context,
        /// this runs back on that thread. It runs after DoWork returns, whether DoWork filled the
        /// args or logged an exception.
        /// </summary>
        private void bgwSORlog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetSORLogCompleted != null)
            {
                // rpSORLogArgs is made afresh in DoWork and raised here unchanged. If DoWork skipped
                // the fill because the response failed, subscribers receive it with no data.
                GetSORLogCompleted(this, rpSORLogArgs);
            }
        }
        private void bgwSORlog_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Unlike the other worker reports, this args object is created at the start of
                // DoWork rather than in the completion handler. Each SOR reply therefore starts
                // from empty args.
                rpSORLogArgs = new ReportEventArgs();
                // e.Argument is always the GetSORLogsCompletedEventArgs passed to RunWorkerAsync,
                // so this as-cast yields that object.
                GetSORLogsCompletedEventArgs objdata = e.Argument as GetSORLogsCompletedEventArgs;
                if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
                if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
                {
                    SLDataSet SORLog = objdata.Result.ResponseSLDataSet;
                    // The SOR log uses GridDataTable.GenerateGridDataTable directly instead of
                    // GenerateFormattedGridDataSet and gets no hidden columns. The result still
                    // replaces the shared ReportsDataTable, written here from the worker thread.
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(SORLog, false);
                    rpSORLogArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    rpSORLogArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {

                // An exception in validation or conversion is logged here. rpSORLogArgs is then
                // left partly or wholly unfilled but is still raised by RunWorkerCompleted.
                LogManager.WriteErrorLog("Reports.cs", "bgwAlertLog_DoWork", ex);
            }
        }


        /// <summary>
        /// This method is used to GetFundsReport.
        /// </summary>
        /// <param name="strProductId"></param>
        /// <param name="recordsCount"></param>
        /// <param name="blIsReqFromPG"></param>
        public void GetFundsReport(string strProductId, int recordsCount = 0, bool blIsReqFromPG = false)
        {
            // recordsCount and blIsReqFromPG are optional. A caller that omits them sends "6009=0"
            // and "6017=False". The rest follows the usual sequence of new client, attached
            // handler and encrypted async call, with any failure before sending logged.
            TradingWCFClient objClient = new TradingWCFClient();

            try
            {
                string appendrequestString = TradingMethods.Encrypt(CreateFundsReportRequest(strProductId, recordsCount, blIsReqFromPG));
                objClient.GetFundsReportCompleted += new EventHandler<GetFundsReportCompletedEventArgs>(objClient_GetFundsReportCompleted);
                objClient.GetFundsReportAsync(appendrequestString, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundsReport", ex);
            }
        }

        /// <summary>
        /// This method is used to objClient_GetFundsReportCompleted.
        /// </summary>
        private void objClient_GetFundsReportCompleted(object sender, GetFundsReportCompletedEventArgs e)
        {
            try
            {
                // A new args object is stored in objrptFundsReportargs before the worker starts.
                // DoWork fills this same field and RunWorkerCompleted raises it, so the three
                // steps pass the result only through the field.
                objrptFundsReportargs = new ReportEventArgs();

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwFundsReport_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwFundsReport_RunWorkerCompleted);
                // The completion args become the worker's argument, so DoWork reads Error and
                // Result on the pool thread instead of this handler doing the conversion.
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetFundsReportCompleted", ex);

            }
        }

        /// <summary>
        /// This method is uesd to bgwFundsReport_DoWork.
        /// </summary>
        private void bgwFundsReport_DoWork(object sender, DoWorkEventArgs e)
        {

            // DoWork has no try/catch. An exception from the cast target, ValidateSession, table
            // generation or AddExtraColumns ends DoWork and is stored in
            // RunWorkerCompletedEventArgs.Error, which the completion handler never reads.
            GetFundsReportCompletedEventArgs objdata = e.Argument as GetFundsReportCompletedEventArgs;
            if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
            if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
            {
                SLDataSet fundsReport = objdata.Result.ResponseSLDataSet;

                // Replaces the shared ReportsDataTable from the worker thread, then adds the
                // hidden RowIndentifier and IsLoadingCompleted columns before the rows are bound
                // under TBData.
                ReportsDataTable = GenerateFormattedGridDataSet(fundsReport, false);

                AddExtraColumns(ReportsDataTable);

                objrptFundsReportargs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objrptFundsReportargs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
            }

        }

        /// <summary>
        /// This method is used to bgwFundsReport_RunWorkerCompleted.
        /// </summary>
        private void bgwFundsReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised for every finished worker, whether or not DoWork reached its success branch.
            // A failed, errored or invalid response arrives as an args object with nothing bound.
            if (getFundsReportCompleted != null)
            {
                getFundsReportCompleted(this, objrptFundsReportargs);
            }
        }

        /// <summary>
        /// This method is used to create a Request for Funds Report.
        /// </summary>
        /// <param name="strProductId"></param>
        /// <param name="recordsCount"></param>
        /// <param name="blIsReqFromPG"></param>
        private string CreateFundsReportRequest(string strProductId, int recordsCount, bool blIsReqFromPG)
        {
            StringBuilder strbRequest = new StringBuilder();

            try
            {

                strbRequest.Append(MessageFlags.UserId + "=" + User.UserId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.GroupId + "=" + User.GroupId.Trim());
                strbRequest.Append("|");
                strbRequest.Append("5016=" + User.ManagerVersion);
                strbRequest.Append("|");
                strbRequest.Append("6004=" + strProductId);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
                strbRequest.Append("|");
                // recordsCount uses the default int text. blIsReqFromPG is written as .NET formats
                // a bool, so true appears as "6017=True" with a capital T.
                strbRequest.Append("6009=" + recordsCount);
                strbRequest.Append("|");
                strbRequest.Append("6017=" + blIsReqFromPG);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundsReportRequest", ex);
            }
            return strbRequest.ToString();
        }


        /// <summary>
        /// This method is used to GetFundAllocReport.
        /// </summary>
        /// <param name="strProductId"></param>
        /// <param name="strFromProductCode"></param>
        /// <param name="strToProductCode"></param>
        /// <param name="dtFromProductDate"></param>
        /// <param name="dtToProductDate"></param>
        /// <param name="intRecordCount"></param>
        /// <param name="strTransactionType"></param>
        /// <param name="strOpt"></param>
        /// <param name="strProductSelection"></param>
        public void GetFundAllocReport(string strProductId, string strFromProductCode, string strToProductCode, string dtFromProductDate, string dtToProductDate, int intRecordCount, string strTransactionType, string strOpt, string strProductSelection)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                // This request is encrypted with CommonMethods.Encrypt, while the other requests
                // in this file use TradingMethods.Encrypt. The arguments are reordered to fit the
                // builder's parameter list, in which strOpt and strProductSelection come before
                // intRecordCount and strTransactionType.
                string appendrequestString = CommonMethods.Encrypt(CreateFundAllocReportRequest(strProductId, strFromProductCode, strToProductCode, dtFromProductDate, dtToProductDate, strOpt, strProductSelection, intRecordCount, strTransactionType));
                objWCFClient.GetFundAllocationReportCompleted += new EventHandler<GetFundAllocationReportCompletedEventArgs>(objClient_GetFundAllocationReportCompleted);
                objWCFClient.GetFundAllocationReportAsync(appendrequestString, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundsReport", ex);
            }

        }

        /// <summary>
        /// This method is used to objClient_GetFundAllocationReportCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objClient_GetFundAllocationReportCompleted(object sender, GetFundAllocationReportCompletedEventArgs e)
        {
            try
            {
                // Uses the same field hand-off as the funds report: objrptFundAllocReportargs is
                // reset here, filled in DoWork and raised by RunWorkerCompleted after the worker
                // ends.
                objrptFundAllocReportargs = new ReportEventArgs();

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwFundAllocReport_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwFundAllocReport_RunWorkerCompleted);
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetFundsReportCompleted", ex);

            }
        }

        /// <summary>
        /// This method is used to bgwFundAllocReport_DoWork.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwFundAllocReport_DoWork(object sender, DoWorkEventArgs e)
        {

            // No try/catch here either. Any exception goes into the worker's Error, which is
            // ignored, and the allocation event is then raised with empty args.
            GetFundAllocationReportCompletedEventArgs objdata = e.Argument as GetFundAllocationReportCompletedEventArgs;
            if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
            if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
            {
                SLDataSet FundAllocReport = objdata.Result.ResponseSLDataSet;

                // On success the shared ReportsDataTable is replaced with the allocation table and
                // decorated with the two hidden columns before binding.
                ReportsDataTable = GenerateFormattedGridDataSet(FundAllocReport, false);

                AddExtraColumns(ReportsDataTable);

                objrptFundAllocReportargs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objrptFundAllocReportargs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
            }
        }

        /// <summary>
        /// This method is used to bgwFundAllocReport_RunWorkerCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwFundAllocReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fires after every worker run, so subscribers get an args object even when the
            // response failed and nothing was bound.
            if (getFundAllocReportCompleted != null)
            {
                getFundAllocReportCompleted(this, objrptFundAllocReportargs);
            }
        }

        /// <summary>
        /// This method is used to create a fund alloc Request.
        /// </summary>
        /// <param name="strProductId"></param>
        /// <param name="strFromProductCode"></param>
        /// <param name="strToProductCode"></param>
        /// <param name="dtFromProductDate"></param>
        /// <param name="dtToProductDate"></param>
        /// <param name="strOpt"></param>
        /// <param name="strProductSelection"></param>
        /// <param name="intRecordCount"></param>
        /// <param name="strTransactionType"></param>
        private string CreateFundAllocReportRequest(string strProductId, string strFromProductCode, string strToProductCode, string dtFromProductDate, string dtToProductDate, string strOpt, string strProductSelection, int intRecordCount, string strTransactionType)
        {
            StringBuilder strbRequest = new StringBuilder();

            try
            {

                strbRequest.Append(MessageFlags.UserId + "=" + User.UserId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.GroupId + "=" + User.GroupId.Trim());
                strbRequest.Append("|");
                // Fields go out as: user id, group id, product id (6004), template id, from and to
                // product codes (6014, 6015), from and to dates (5024, 5025), 6011, 6012, record
                // count (6009) and transaction type (6010). The date strings are appended without
                // reformatting, and unlike the funds report no 5016 field is sent.
                strbRequest.Append("6004=" + strProductId);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
                strbRequest.Append("|");
                strbRequest.Append("6014=" + strFromProductCode);
                strbRequest.Append("|");
                strbRequest.Append("6015=" + strToProductCode);
                strbRequest.Append("|");
                strbRequest.Append("5024=" + dtFromProductDate);
                strbRequest.Append("|");
                strbRequest.Append("5025=" + dtToProductDate);
                strbRequest.Append("|");
                strbRequest.Append("6011=" + strOpt);
                strbRequest.Append("|");
                strbRequest.Append("6012=" + strProductSelection);
                strbRequest.Append("|");
                strbRequest.Append("6009=" + intRecordCount);
                strbRequest.Append("|");
                strbRequest.Append("6010=" + strTransactionType);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundsReportRequest", ex);
            }
            return strbRequest.ToString();
        }


        /// <summary>
        /// This method is user to GetCollateralBenefitReport.
        /// </summary>
        /// <param name="strMktSegmentId"></param>
        public void GetCollateralBenefitReport(string strMktSegmentId)
        {
            TradingWCFClient objClient3 = new TradingWCFClient();

            try
            {
                // Collateral benefit and credit for sale both build their request with
                // CreateCBAndCFSRequest. For a given segment id they send identical text and
                // differ only in which service method receives it.
                string appendrequestString = TradingMethods.Encrypt(CreateCBAndCFSRequest(strMktSegmentId));
                objClient3.GetCollateralBenefitReportCompleted += new EventHandler<GetCollateralBenefitReportCompletedEventArgs>(objClient_GetCollateralBenefitReportCompleted);
                objClient3.GetCollateralBenefitReportAsync(appendrequestString, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetCollateralBenefitReport", ex);
            }

        }

        /// <summary>
        /// This method is used to objClient_GetCollateralBenefitReportCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objClient_GetCollateralBenefitReportCompleted(object sender, GetCollateralBenefitReportCompletedEventArgs e)
        {
            try
            {
                // The collateral benefit args field is reset before the worker starts, so a reply
                // that fails leaves an empty object for RunWorkerCompleted to raise.
                objrptCollBenefitReportargs = new ReportEventArgs();

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwCollBenfitReport_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCollBenfitReport_RunWorkerCompleted);
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetCollateralBenefitReportCompleted", ex);

            }
        }

        /// <summary>
        /// This method is used to bgwCollBenfitReport_RunWorkerCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCollBenfitReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised whether or not DoWork bound any data, because the worker's Error and the
            // response status are not checked here.
            if (getCollateralBenfitReportCompleted != null)
            {
                getCollateralBenfitReportCompleted(this, objrptCollBenefitReportargs);
            }
        }

        /// <summary>
        /// This method is used to bgwCollBenfitReport_DoWork.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCollBenfitReport_DoWork(object sender, DoWorkEventArgs e)
        {

            // Without a try/catch, an exception from validation, generation or AddExtraColumns
            // ends up in the worker's ignored Error and leaves the args unfilled.
            GetCollateralBenefitReportCompletedEventArgs objdata = e.Argument as GetCollateralBenefitReportCompletedEventArgs;
            if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
            if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
            {
                SLDataSet CollateralBenifitReport = objdata.Result.ResponseSLDataSet;

                // On success this overwrites the shared ReportsDataTable from the pool thread and
                // adds the hidden columns before binding.
                ReportsDataTable = GenerateFormattedGridDataSet(CollateralBenifitReport, false);

                AddExtraColumns(ReportsDataTable);

                objrptCollBenefitReportargs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objrptCollBenefitReportargs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
            }
        }

        /// <summary>
        /// This method is used to GetCreditForSaleReport.
        /// </summary>
        /// <param name="strMktSegmentId"></param>
        public void GetCreditForSaleReport(string strMktSegmentId)
        {
            TradingWCFClient objClient2 = new TradingWCFClient();

            try
            {
                // Builds exactly the same text as the collateral benefit request for this segment
                // id, then sends it to GetCreditForSaleReportAsync with the usual token and
                // transaction id.
                string appendrequestString = TradingMethods.Encrypt(CreateCBAndCFSRequest(strMktSegmentId));
                objClient2.GetCreditForSaleReportCompleted += new EventHandler<GetCreditForSaleReportCompletedEventArgs>(objClient_GetCreditForSaleReportCompleted);
                objClient2.GetCreditForSaleReportAsync(appendrequestString, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetCreditForSaleReport", ex);
            }

        }

        /// <summary>
        /// This method is used to  objClient_GetCreditForSaleReportCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objClient_GetCreditForSaleReportCompleted(object sender, GetCreditForSaleReportCompletedEventArgs e)
        {
            try
            {
                // The credit for sale args field is replaced here before the worker starts. DoWork
                // writes into this same object, and RunWorkerCompleted raises it.
                objrptCreditForSaleReportargs = new ReportEventArgs();

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwCreditForSaleReport_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCreditForSaleReport_RunWorkerCompleted);
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetCollateralBenefitReportCompleted", ex);

            }
        }

        /// <summary>
        /// This method is used to bgwCreditForSaleReport_RunWorkerCompleted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCreditForSaleReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised after every worker run, carrying bound data only when DoWork passed all three
            // response checks.
            if (getCreditForSaleReportCompleted != null)
            {
                getCreditForSaleReportCompleted(this, objrptCreditForSaleReportargs);
            }
        }

        /// <summary>
        /// This method is used to bgwCreditForSaleReport_DoWork.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCreditForSaleReport_DoWork(object sender, DoWorkEventArgs e)
        {

            GetCreditForSaleReportCompletedEventArgs objdata = e.Argument as GetCreditForSaleReportCompletedEventArgs;
            // An exception here propagates out of DoWork and is handed to RunWorkerCompleted,
            // which raises getCreditForSaleReportCompleted regardless.
            if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
            if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
            {
                SLDataSet CreditForSaleReport = objdata.Result.ResponseSLDataSet;

                // Replaces the shared ReportsDataTable from the worker thread, then adds the two
                // hidden columns before the rows and columns are bound.
                ReportsDataTable = GenerateFormattedGridDataSet(CreditForSaleReport, false);

                AddExtraColumns(ReportsDataTable);

                objrptCreditForSaleReportargs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objrptCreditForSaleReportargs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
            }

        }

        /// <summary>
        /// This method used to create a CBandCFS Request
        /// </summary>
        /// <param name="strMktSegmentId"></param>

        private string CreateCBAndCFSRequest(string strMktSegmentId)
        {
            StringBuilder strbRequest = new StringBuilder();

            try
            {

                strbRequest.Append(MessageFlags.UserId + "=" + User.UserId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.GroupId + "=" + User.GroupId.Trim());
                strbRequest.Append("|");
                // The segment id goes in under 5026 as given, and a null id yields "5026=" with
                // nothing after it.
                strbRequest.Append("5026=" + strMktSegmentId);
                strbRequest.Append("|");
                // UserCode and GroupCode are appended here without Trim, whereas the funds summary
                // request trims them, so any surrounding spaces reach the server in this request.
                strbRequest.Append(MessageFlags.UserCode + "=" + User.UserCode);
                strbRequest.Append("|");
                strbRequest.Append("5004=" + User.GroupCode);
                strbRequest.Append("|");
                strbRequest.Append("5016=" + User.ManagerVersion);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateCBAndCFSRequest", ex);
            }
            return strbRequest.ToString();
        }

        /// <summary>
        /// Sends a margin report request built from the report type id, report type and segment id.
        /// A failure before sending is logged, and getMarginReportCompleted then does not follow.
        /// </summary>
        public void GetMarginReport(string strReportyTypeId, string strReportType, string strMktSegmentId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                string appendrequestString = TradingMethods.Encrypt(CreateMarginReportRequest(strReportyTypeId, strReportType,strMktSegmentId));
                objWCFClient.GetMarginReportDataCompleted += new EventHandler<GetMarginReportDataCompletedEventArgs>(objClient_GetMarginReportDataCompleted);
                objWCFClient.GetMarginReportDataAsync(appendrequestString, IxtaVel.Common.User.OCToken, IxtaVel.Common.User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetMarginReport", ex);
            }

        }


        private void objClient_GetMarginReportDataCompleted(object sender, GetMarginReportDataCompletedEventArgs e)
        {
            try
            {
                // The margin args field is reset before the worker starts. DoWork fills it from
                // the response, and RunWorkerCompleted raises it.
                objrptMarginReportargs = new ReportEventArgs();

                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(bgwMarginReport_DoWork);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMarginReport_RunWorkerCompleted);
                bgw.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetMarginReportDataCompleted", ex);

            }
        }

        /// <summary>
        /// Raised for each finished worker, regardless of the worker's Error or the response
        /// status, so failures arrive as args with nothing bound.
        /// </summary>
        private void bgwMarginReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (getMarginReportCompleted != null)
                getMarginReportCompleted(this, objrptMarginReportargs);
        }

        private void bgwMarginReport_DoWork(object sender, DoWorkEventArgs e)
        {

            // e.Argument is the GetMarginReportDataCompletedEventArgs given to RunWorkerAsync. No
            // try/catch surrounds the steps that follow, so their exceptions only end DoWork.
            GetMarginReportDataCompletedEventArgs objdata = e.Argument as GetMarginReportDataCompletedEventArgs;
            if (objdata.Error == null) CommonMethods.ValidateSession(objdata.Result);
            if (objdata.Error == null && objdata.Result != null && objdata.Result.ResponseStatus)
            {
                SLDataSet MarginReport = objdata.Result.ResponseSLDataSet;

                // The false flag is passed for every report except exchange master, which passes
                // true. The table is this worker's own: the periodicities reply, which the margin
                // report screen asks for at the same time, writes ReportsDataTable on the UI thread.
                GridDataTable dtReport = GenerateFormattedGridDataSet(MarginReport, false);

                // The hidden columns are added to the local table, and ReportsDataTable keeps
                // whatever an earlier report stored there.
                AddExtraColumns(dtReport);

                objrptMarginReportargs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(dtReport.lstGridDataRows);
                objrptMarginReportargs.BindableDataColumns = dtReport.lstGridDataColumns;
            }

        }

        private string CreateMarginReportRequest(string strReportTypeId, string strReportType, string strMktSegmentId)
        {
            StringBuilder strbRequest = new StringBuilder();

            try
            {

                strbRequest.Append(MessageFlags.UserId + "=" + User.UserId.Trim());
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.GroupId + "=" + User.GroupId.Trim());
                strbRequest.Append("|");
                // Fields go out as: user id, group id, report type id (6005), report type (6006),
                // segment (5026), then the same untrimmed user code, group code, manager version
                // and template tail as the collateral benefit request.
                strbRequest.Append("6005=" + strReportTypeId);
                strbRequest.Append("|");
                strbRequest.Append("6006=" + strReportType);
                strbRequest.Append("|");
                strbRequest.Append("5026=" + strMktSegmentId);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.UserCode + "=" + User.UserCode);
                strbRequest.Append("|");
                strbRequest.Append("5004=" + User.GroupCode);
                strbRequest.Append("|");
                strbRequest.Append("5016=" + User.ManagerVersion);
                strbRequest.Append("|");
                strbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateMarginReportRequest", ex);
            }
            return strbRequest.ToString();

        }


        /// <summary>
        /// Holds the table from the most recent response of the reports that keep it, and is
        /// overwritten by each one.
        /// </summary>
        public GridDataTable ReportsDataTable
        {
            get { return reportsDataTable; }
            set { reportsDataTable = value; }
        }

        #region Private methods
        /// <summary>
        /// Appends two collapsed columns, CancelledChecks and ModifyLinks, and sets every existing
        /// row to "false" and "Edit". An empty table gets the columns and nothing else. An
        /// exception is logged, and any column already added stays on the table.
        /// </summary>
        private void AddEmptyRows(GridDataTable grdDT)
        {

            try
            {
                grdDT.lstGridDataColumns.Add(new GridDataColumn("CancelledChecks", "CancelledChecks", "CancelledChecks", false, Visibility.Collapsed, false));
                grdDT.lstGridDataColumns.Add(new GridDataColumn("ModifyLinks", "ModifyLinks", "ModifyLinks", false, Visibility.Collapsed, false));
                foreach (GridDataRow gdr in grdDT.lstGridDataRows)
                {
                    gdr["CancelledChecks"] = "false";
                    gdr["ModifyLinks"] = "Edit";
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "AddEmptyRows", ex);
            }
        }


        /// <summary>
        /// Appends the collapsed RowIndentifier and IsLoadingCompleted columns and fills them on
        /// every row present at the time of the call. Rows added later get no values from it, and
        /// an exception is logged with whatever was already added left in place.
        /// </summary>
        private void AddExtraColumns(GridDataTable grdDT)
        {
            try
            {
                grdDT.lstGridDataColumns.Add(new GridDataColumn("RowIndentifier", "RowIndentifier", "RowIndentifier", false, Visibility.Collapsed, false));
                grdDT.lstGridDataColumns.Add(new GridDataColumn("IsLoadingCompleted", "IsLoadingCompleted", "IsLoadingCompleted", false, Visibility.Collapsed, false));
                foreach (GridDataRow gdr in grdDT.lstGridDataRows)
                {
                    // Each row gets its own freshly generated Guid, stored as a Guid rather than
                    // as text. Three rows with identical content therefore still receive three
                    // distinct values, and IsLoadingCompleted starts as the string "0".
                    gdr["RowIndentifier"] = Guid.NewGuid();
                    gdr["IsLoadingCompleted"] = "0";
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "AddRowIdentifierToEachColumns", ex);
            }
        }
        #endregion
    }
}
