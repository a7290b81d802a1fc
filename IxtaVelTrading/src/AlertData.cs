/*
 * Holds one price alert being edited and carries it to the trading service. The bound properties
 * are checked in two passes. CheckPrimaryValidations looks only at the entered values.
 * GetBhavCopyData fetches the scrip's previous-day prices into BhavCopy. CheckSecondaryValidations
 * then resolves Param2 into AlertValue, which CreateAlertRequest sends. AddAlert, UpdateAlert and
 * DeleteAlert each build a pipe-separated request, encrypt it and send it with the session token.
 * Each one reports through its own event with ResponseStatus and ResponseString. The event is
 * built by ToEventArgs from the service reply, or by the message of an exception thrown before
 * sending.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.UI;

namespace IxtaVel.Trading
{
    /// <summary>
    /// One price alert: the scrip, what is watched (Param1), the sign (Operator) and what it is
    /// compared with (Param2: a previous-day price of the bhav copy, or UseValue). Adding or updating
    /// runs CheckPrimaryValidations, GetBhavCopyData (which fills the compared value) and
    /// CheckSecondaryValidations before AddAlert/UpdateAlert send the request to TradingWCF.
    /// </summary>
    public class AlertData : BaseViewModel
    {
        /// <summary>
        /// Serves both as an entry in Params2 and as the value both validation passes test. Picking
        /// this text is what makes the typed UseValue the compared value instead of a bhav copy
        /// price.
        /// </summary>
        public const string USE_VALUE = "Use Value";

        /// <summary>
        /// The choice lists are static, so every alert shares them. They reach the screen through
        /// Params1, Operators and Params2.
        /// </summary>
        static readonly string[] arrParams1 = { "LTP", "Best Buy Price", "Best Sell Price", "Open", "High", "Low" };
        static readonly string[] arrOperators = { ">=", "<=" };
        /// <summary>
        /// Every entry except USE_VALUE is passed as a name to BhavCopy.GetPrice in
        /// CheckSecondaryValidations.
        /// </summary>
        static readonly string[] arrParams2 = { "Prev Close", "Prev Open", "Prev High", "Prev Low", USE_VALUE };

        /// <summary>
        /// Each request raises its event once per call, from the completion handler or from the
        /// catch block that runs when sending fails.
        /// </summary>
        public event EventHandler<AlertEventArgs> FetchBhavCopyDataCompleted;
        public event EventHandler<AlertEventArgs> InsertAlertCompleted;
        public event EventHandler<AlertEventArgs> AlertModificationCompleted;
        public event EventHandler<AlertEventArgs> DeleteAlertCompleted;

        string strParam1, strParam2, strOperator, strRemark;
        double dUseValue;
        bool bGTC;

        /// <summary>
        /// A null scrip, an empty token, a token of "0" or a segment id of 0 counts as no scrip in
        /// CheckPrimaryValidations. The requests send MapMktSegId and Token.
        /// </summary>
        public ScripKey ScripData { get; set; }
        public string Decimals { get; set; }
        public string InstName { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// Required only for updates. UpdateAlert puts it in front of the request, and DeleteAlert
        /// sends it with the scrip keys.
        /// </summary>
        public string AlertNumber { get; set; }
        public string PredefinedId { get; set; }

        /// <summary>The alert is shown in a message box ("MessageBox" checked in the alert modes; nMessageBox).</summary>
        public bool MessageBoxMode { get; set; } = true;

        /// <summary>The value Param1 is compared with, as sent (fVal1).</summary>
        public double AlertValue { get; set; }

        /// <summary>
        /// "F2" is the two-decimal fixed-point format, so 1234.5 is shown as 1234.50.
        /// </summary>
        string strPriceFormatter = "F2";
        public string PriceFormatter
        {
            get { return strPriceFormatter; }
            set { strPriceFormatter = value; RaisePropertyChanged("PriceFormatter"); }
        }

        public string[] Params1 { get { return arrParams1; } }
        public string[] Operators { get { return arrOperators; } }
        public string[] Params2 { get { return arrParams2; } }

        public string Param1
        {
            get { return strParam1; }
            set { strParam1 = value; RaisePropertyChanged("Param1"); }
        }

        public string Operator
        {
            get { return strOperator; }
            set { strOperator = value; RaisePropertyChanged("Operator"); }
        }

        public string Param2
        {
            get { return strParam2; }
            set { strParam2 = value; RaisePropertyChanged("Param2"); }
        }

        public double UseValue
        {
            get { return dUseValue; }
            set { dUseValue = value; RaisePropertyChanged("UseValue"); }
        }

        public bool GTC
        {
            get { return bGTC; }
            set { bGTC = value; RaisePropertyChanged("GTC"); }
        }

        public string Remark
        {
            get { return strRemark; }
            set { strRemark = value; RaisePropertyChanged("Remark"); }
        }

        /// <summary>
        /// Set only by a successful bhav copy reply. A failed fetch leaves the earlier copy in
        /// place.
        /// </summary>
        public BhavCopyData BhavCopy { get; private set; }

        /// <summary>
        /// The checks that need no reply: a scrip, the three choices, a value above zero when the
        /// value is typed, and the alert number when an existing alert is updated.
        /// </summary>
        public void CheckPrimaryValidations(bool bUpdate)
        {
            // Clearing first makes the errors describe only the current values. Each pass clears
            // the other pass's errors.
            RemoveAllErrors();
            if (ScripData == null || string.IsNullOrEmpty(ScripData.Token) || ScripData.Token == "0" || ScripData.MktSegId == 0)
                AddError("Symbol", ConfigManager.dMsgMaster["NNSL26"]);
            if (string.IsNullOrEmpty(Param1))
                AddError("Param1", ConfigManager.dMsgMaster["NNSL51"] + "Alert");
            if (string.IsNullOrEmpty(Operator))
                AddError("Operator", ConfigManager.dMsgMaster["NNSL51"] + "Sign");
            // UseValue is checked only when Param2 is given and equals USE_VALUE. A UseValue of 0
            // adds an error; 12.5 adds none.
            if (string.IsNullOrEmpty(Param2))
                AddError("Param2", ConfigManager.dMsgMaster["NNSL51"] + "Alert Details");
            else if (Param2 == USE_VALUE && UseValue <= 0)
                AddError("UseValue", ConfigManager.dMsgMaster["NNSL44"] + "Value" + ConfigManager.dMsgMaster["NNSL45"]);
            if (bUpdate && string.IsNullOrEmpty(AlertNumber))
                AddError("AlertNumber", ConfigManager.dMsgMaster["NNSL51"] + "Alert");
        }

        /// <summary>
        /// With the bhav copy in: the compared value is the typed one or the chosen previous-day
        /// price, which the bhav copy must hold.
        /// </summary>
        public void CheckSecondaryValidations()
        {
            // This also removes the primary errors, so it must run after the caller has acted on
            // them and after the bhav copy reply.
            RemoveAllErrors();
            if (Param2 == USE_VALUE)
                AlertValue = UseValue;
            else
            {
                AlertValue = BhavCopy == null ? 0 : Convert.ToDouble(BhavCopy.GetPrice(Param2));
                if (AlertValue <= 0)
                    AddError("Param2", ConfigManager.dMsgMaster["NNSL51"] + Param2);
            }
        }

        public void ClearErrors()
        {
            RemoveAllErrors();
        }

        /// <summary>The previous day's prices of the scrip (FetchBhavCopyDataCompleted).</summary>
        public void GetBhavCopyData()
        {
            try
            {
                // Each pair is "name=value|" and the last one has no trailing pipe. The market
                // segment is sent as MapMktSegId, and the whole string is encrypted before
                // sending.
                StringBuilder sb = new StringBuilder();
                sb.Append(MessageFlags.UserCode + "=" + User.UserCode + "|");
                sb.Append("nMarketSegmentId=" + ScripData.MapMktSegId + "|");
                sb.Append("nToken=" + ScripData.Token + "|");
                sb.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
                TradingWCFClient objClient = new TradingWCFClient();
                // Each call uses a new client. The handler is attached before the asynchronous
                // call so the reply reaches it.
                objClient.GetBhavCopyDataCompleted += new EventHandler<GetBhavCopyDataCompletedEventArgs>(objClient_GetBhavCopyDataCompleted);
                objClient.GetBhavCopyDataAsync(TradingMethods.Encrypt(sb.ToString()), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "GetBhavCopyData", ex);
                // When sending fails, the event is still raised with false and the exception
                // message, so callers always hear back.
                Raise(FetchBhavCopyDataCompleted, false, ex.Message);
            }
        }

        void objClient_GetBhavCopyDataCompleted(object sender, GetBhavCopyDataCompletedEventArgs e)
        {
            // Result is read only when Error is null, because the generated WCF event args throw
            // when Result is read after a failed call.
            AlertEventArgs args = ToEventArgs(e.Error, e.Error == null ? e.Result : null);
            try
            {
                if (args.ResponseStatus)
                {
                    // The bhav copy is built only from a successful reply. If building it throws,
                    // the reply counts as failed, but the event below is still raised.
                    BhavCopy = new BhavCopyData(e.Result.ResponseDictionary);
                    args.BhavCopy = BhavCopy;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "objClient_GetBhavCopyDataCompleted", ex);
                args.ResponseStatus = false;
            }
            if (FetchBhavCopyDataCompleted != null)
                FetchBhavCopyDataCompleted(this, args);
        }

        public void AddAlert()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.AddAlertCompleted += (s, e) => Raise(InsertAlertCompleted, e.Error, e.Error == null ? e.Result : null);
                objClient.AddAlertAsync(TradingMethods.Encrypt(CreateAlertRequest()), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "AddAlert", ex);
                Raise(InsertAlertCompleted, false, ex.Message);
            }
        }

        public void UpdateAlert()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.UpdateAlertCompleted += (s, e) => Raise(AlertModificationCompleted, e.Error, e.Error == null ? e.Result : null);
                // An update sends "nAlertNumber=N|" followed by the same string an add sends.
                objClient.UpdateAlertAsync(TradingMethods.Encrypt("nAlertNumber=" + AlertNumber + "|" + CreateAlertRequest()), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "UpdateAlert", ex);
                Raise(AlertModificationCompleted, false, ex.Message);
            }
        }

        public void DeleteAlert()
        {
            try
            {
                // A delete needs only the user, the alert number, the scrip's keys and the
                // template, not the alert's settings.
                StringBuilder sb = new StringBuilder();
                sb.Append(MessageFlags.UserCode + "=" + User.UserCode + "|");
                sb.Append("nAlertNumber=" + AlertNumber + "|");
                sb.Append("nMarketSegmentId=" + ScripData.MapMktSegId + "|");
                sb.Append("nToken=" + ScripData.Token + "|");
                sb.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.DeleteAlertCompleted += (s, e) => Raise(DeleteAlertCompleted, e.Error, e.Error == null ? e.Result : null);
                objClient.DeleteAlertAsync(TradingMethods.Encrypt(sb.ToString()), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "DeleteAlert", ex);
                Raise(DeleteAlertCompleted, false, ex.Message);
            }
        }

        /// <summary>The alert as the service takes it: "name=value|" pairs, the names of its report columns.</summary>
        public string CreateAlertRequest()
        {
            // For LTP >= Prev Close with AlertValue 245.3 and GTC set, the string holds
            // "bParam1=LTP|bOperator=>=|bParam2=Prev Close|fVal1=245.3|nGTC=1|". The value is
            // written with the invariant culture, so the decimal mark is always a point.
            StringBuilder sb = new StringBuilder();
            sb.Append(MessageFlags.UserCode + "=" + User.UserCode + "|");
            sb.Append("nMarketSegmentId=" + ScripData.MapMktSegId + "|");
            sb.Append("nToken=" + ScripData.Token + "|");
            sb.Append("pSymbol=" + Symbol + "|");
            sb.Append("pInstrumentName=" + InstName + "|");
            sb.Append("fDecimals=" + Decimals + "|");
            sb.Append("PredefinedId=" + PredefinedId + "|");
            sb.Append("bParam1=" + Param1 + "|");
            sb.Append("bOperator=" + Operator + "|");
            sb.Append("bParam2=" + Param2 + "|");
            sb.Append("fVal1=" + AlertValue.ToString(CultureInfo.InvariantCulture) + "|");
            sb.Append("nGTC=" + (GTC ? "1" : "0") + "|");
            sb.Append("nMessageBox=" + (MessageBoxMode ? "1" : "0") + "|");
            sb.Append("pRemarks=" + Remark + "|");
            sb.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
            return sb.ToString();
        }

        /// <summary>
        /// On a transport error only ResponseString is set, to the error's message. With a reply,
        /// ValidateSession runs first and then the status and text are copied, and failed replies
        /// are also logged. An exception anywhere sets ResponseStatus to false. With neither an
        /// error nor a reply, the args stay as constructed.
        /// </summary>
        AlertEventArgs ToEventArgs(Exception error, WebGenericResponse result)
        {
            AlertEventArgs args = new AlertEventArgs();
            try
            {
                if (error != null)
                    args.ResponseString = error.Message;
                else if (result != null)
                {
                    CommonMethods.ValidateSession(result);
                    args.ResponseStatus = result.ResponseStatus;
                    args.ResponseString = result.ResponseString;
                    if (!result.ResponseStatus)
                        LogManager.WriteErrorLog("AlertData.cs", "ToEventArgs", result.ResponseString);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertData.cs", "ToEventArgs", ex);
                args.ResponseStatus = false;
            }
            return args;
        }

        /// <summary>
        /// Used by the completion handlers of the add, update and delete calls.
        /// </summary>
        void Raise(EventHandler<AlertEventArgs> handler, Exception error, WebGenericResponse result)
        {
            AlertEventArgs args = ToEventArgs(error, result);
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Used when a request could not be sent; the exception message becomes the response text.
        /// </summary>
        void Raise(EventHandler<AlertEventArgs> handler, bool bStatus, string strResponse)
        {
            if (handler != null)
                handler(this, new AlertEventArgs { ResponseStatus = bStatus, ResponseString = strResponse });
        }
    }

    /// <summary>
    /// Sent through the Messenger when alerts change (NeedToRefresh) or one is triggered (Triggered).
    /// </summary>
    public class AlertResponse
    {
        public bool NeedToRefresh { get; set; }
        public bool Triggered { get; set; }
    }
}
