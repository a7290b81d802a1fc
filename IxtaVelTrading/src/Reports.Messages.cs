/*
 * Requests the broker information and the broker and exchange message lists from the trading
 * service, and raises a completion event with grid-ready data for each. Each request builds a new
 * service client, subscribes its reply handler, and calls the async method with the user's session
 * token and transaction id; the two message calls first encrypt a request built by
 * CreateOrderMessagesRequest. Each reply validates the session, turns the returned data set into
 * the shared ReportsDataTable, and raises its event only when the call succeeded with a true
 * status. Failed or refused calls therefore reach no listener.
 */
using System;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The broker information and the broker and exchange messages, which the client offers and
    /// Reports had only the completion events of. The message requests carry the same fields as
    /// the order messages request.
    /// </summary>
    public partial class Reports
    {
        public void GetBrokerInfo(string strSITemplateId)
        {
            // A fresh client for each call means each subscription below belongs to one request,
            // and handlers never pile up on a shared client.
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                objWCFClient.GetBrokerInfoCompleted += new EventHandler<GetBrokerInfoCompletedEventArgs>(objWCFClient_GetBrokerInfoCompleted);
                // Only the template id goes as a plain argument; no tag-value request is built or
                // encrypted for this call.
                objWCFClient.GetBrokerInfoAsync(User.OCToken, User.OCTransactionId, strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetBrokerInfo", ex);
            }
        }

        void objWCFClient_GetBrokerInfoCompleted(object sender, GetBrokerInfoCompletedEventArgs e)
        {
            try
            {
                // The session is checked whenever the call itself did not fail, even when the
                // reply's status is false.
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // Replaces the table from any earlier reply on this instance; whoever reads
                    // ReportsDataTable afterwards sees this one.
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    // TBData is the key under which the grid rows are handed to listeners.
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    // Raised only when some handler is attached; otherwise the table is still
                    // replaced.
                    if (null != GetBrokerInfoCompleted)
                        GetBrokerInfoCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetBrokerInfoCompleted", ex);
            }
        }

        public void GetBrokerMessages(string strUserCode, string strUserId, string strMgrVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The broker messages request has the same body as the order messages request;
                // only the service method differs.
                string strEncoded = TradingMethods.Encrypt(CreateOrderMessagesRequest(strUserCode, strUserId, strMgrVersion, strSITemplateId));
                objWCFClient.GetBrokerMessagesCompleted += new EventHandler<GetBrokerMessagesCompletedEventArgs>(objWCFClient_GetBrokerMessagesCompleted);
                objWCFClient.GetBrokerMessagesAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetBrokerMessages", ex);
            }
        }

        void objWCFClient_GetBrokerMessagesCompleted(object sender, GetBrokerMessagesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    // Unlike the broker information reply, the message replies run the table
                    // through AddExtraColumns before binding.
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetBrokerMessagesCompleted)
                        GetBrokerMessagesCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetBrokerMessagesCompleted", ex);
            }
        }

        public void GetExchangeMessages(string strUserCode, string strUserId, string strMgrVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // Same encrypted body as the broker messages call, sent to the exchange messages
                // method.
                string strEncoded = TradingMethods.Encrypt(CreateOrderMessagesRequest(strUserCode, strUserId, strMgrVersion, strSITemplateId));
                objWCFClient.GetExchangeMessagesCompleted += new EventHandler<GetExchangeMessagesCompletedEventArgs>(objWCFClient_GetExchangeMessagesCompleted);
                objWCFClient.GetExchangeMessagesAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetExchangeMessages", ex);
            }
        }

        void objWCFClient_GetExchangeMessagesCompleted(object sender, GetExchangeMessagesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // The reply is handled step for step like the broker messages reply, down to
                    // AddExtraColumns, and only the event raised differs.
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetExchangeMessagesCompleted)
                        GetExchangeMessagesCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetExchangeMessagesCompleted", ex);
            }
        }
    }
}
