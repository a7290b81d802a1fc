/*
 * Shows exchange security and contract details for one scrip as display strings bound to a view.
 * LoadSecurityInfo and LoadContractInfo build a pipe-separated command from the scrip and start
 * asynchronous TradingWCFClient calls. Each completion handler validates the session and, on a
 * true ResponseStatus, passes the response dictionary to SetSecurityInfoDetails or
 * SetContractInfoDetails. Those methods write into the ScripDetail object and the notifying
 * properties, then raise evtBindSecurityInfo or evtBindContractInfo. ScripDetail must be assigned
 * before a response is handled, because the Set methods read it and write to it rather than to the
 * Scrip passed to the Load methods.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.Common;
using System.Text;
namespace IxtaVel.Trading
{
    //Type : View Model
    //Description : Model for the Security Information for BSE,NSE.
    public class ScripInfo : BaseViewModel
    {
        #region Declaration

        /// <summary>
        /// Scrip whose details are shown. Both Set*Details methods read its exchange name, segment
        /// ids and instrument name, and write price tick, lot, ISIN, description and expiry back
        /// into it.
        /// </summary>
        Scrip objScrip;
        /// <summary>
        /// The Is*Visible fields hold the text "Visible" or "Collapsed" rather than a bool. Every
        /// field on this line starts as null until a setter runs.
        /// </summary>
        string strIssuedCapital, strFaceValue, strQtyFreeze, strMarginPer, strExMultiplier, strLotUnit, strMaxOrderSize, strMaxOrderValue, strTradingCurr, strSettlementCurr, strDeliverContractSize, strIsSettlementCurrVisible, strIsTradingCurrVisible, strIsTradedCurrencyVisible, strIsBaseCurrencyVisible, strIsReferenceRateVisible;
        /// <summary>
        /// Only strMarginTradingAllowed gets the "" initializer. The other three fields on this
        /// line start as null, because a C# initializer applies only to the variable it follows.
        /// </summary>
        string strTradedCurrency, strBaseCurrency, strReferenceRate, strMarginTradingAllowed = "";
        string strPreOpen, strCallAuction, strCallAuction2, strCallAuction2Caption, strStartDate, strEndDate, strPurpose, strCAVisibility;
        string strMaturity, strULAsset, strIssueDate, strPriceQuote, strTenderStartDate, strTenderEndDate, strDelStartDate, strDelEndDate;
        string strOtherLongMargin, strOtherShortMargin, strInitialLongMargin, strInitialShortMargin, strExposureMargin, strPreExpiryMargin, strAddShortMargin, strAddLongMargin;
        string strSpLongCashMargin, strSpShortCashMargin, strAppLongMargin, strAppShortMargin, strNearMnthExpiry, strFarMnthExpiry;

        /// <summary>
        /// Default caption until a response picks a currency. It is stored directly in the field,
        /// so it does not go through ResourceManager the way later assignments through
        /// PriceTickCaption do.
        /// </summary>
        string strPriceTickCaption = "Price Tick (Rs.)";
        string strTenderLongMargin, strTenderShortMargin;

        /// <summary>
        /// Raised from the finally block of SetSecurityInfoDetails, so listeners are notified even
        /// when parsing stops partway. The argument is this instance.
        /// </summary>
        public event BindSecurityInfo evtBindSecurityInfo;
        /// <summary>
        /// Raised from the finally block of SetContractInfoDetails after whatever fields were
        /// filled before any failure.
        /// </summary>
        public event BindContractnfo evtBindContractInfo;
        #endregion Declaration
        #region Public Properties
        /// <summary>
        /// The notification fires only when the reference is assigned. The Set*Details methods
        /// change members of the stored Scrip, and that raises no ScripDetail notification here.
        /// </summary>
        public Scrip ScripDetail
        {
            set { objScrip = value; RaisePropertyChanged("ScripDetail"); }
            get { return objScrip; }
        }
        public string IssuedCapital
        {
            set
            {
                strIssuedCapital = value != string.Empty ? TradingMethods.FormatNumber(Convert.ToDouble(value), 2) : "NA";
                RaisePropertyChanged("IssuedCapital");
            }
            get { return strIssuedCapital; }
        }
        /// <summary>
        /// SetSecurityInfoDetails stores nFaceValue here already divided by 100 with two decimals,
        /// for example "1000" becomes "10.00".
        /// </summary>
        public string FaceValue
        {
            set
            {
                strFaceValue = value;
                RaisePropertyChanged("FaceValue");
            }
            get { return strFaceValue; }
        }
        /// <summary>
        /// Filled from nFreezePercent divided by 100 with a trailing percent sign, for example
        /// "2000" becomes "20.00%".
        /// </summary>
        public string QtyFreeze
        {
            set
            {
                strQtyFreeze = value;
                RaisePropertyChanged("QtyFreeze");
            }
            get { return strQtyFreeze; }
        }
        /// <summary>
        /// Both responses write this with different scaling. The security response divides
        /// nMarginMultiplier by 100. The contract response derives it from
        /// nExposureMarginAdditional and the margin type indicator. Whichever response completes
        /// last sets the shown value.
        /// </summary>
        public string MarginPercent
        {
            set
            {
                strMarginPer = value;
                RaisePropertyChanged("MarginPercent");
            }
            get { return strMarginPer; }
        }
        /// <summary>
        /// Also shared by both responses. The security response stores the raw trimmed
        /// nIntrinsicValue. The contract response stores either the raw value or, for mapped
        /// segments 2 and 4, the value divided by 10000.
        /// </summary>
        public string ExMultiplier
        {
            set
            {
                strExMultiplier = value;
                RaisePropertyChanged("ExMultiplier");
            }
            get { return strExMultiplier; }
        }
        /// <summary>
        /// LotUnit, MaxOrderSize and MaxOrderValue come only from the contract response and are
        /// "NA" outside the six segments listed in its switch.
        /// </summary>
        public string LotUnit
        {
            set
            {
                strLotUnit = value;
                RaisePropertyChanged("LotUnit");
            }
            get { return strLotUnit; }
        }
        public string MaxOrderSize
        {
            set
            {
                strMaxOrderSize = value;
                RaisePropertyChanged("MaxOrderSize");
            }
            get { return strMaxOrderSize; }
        }
        public string MaxOrderValue
        {
            set
            {
                strMaxOrderValue = value;
                RaisePropertyChanged("MaxOrderValue");
            }
            get { return strMaxOrderValue; }
        }
        public string TradingCurr
        {
            set
            {
                strTradingCurr = value;
                RaisePropertyChanged("TradingCurr");
            }
            get { return strTradingCurr; }
        }
        /// <summary>
        /// Set together with IsTradingCurrVisible. Both are "Visible" only for mapped segment 65536
        /// and "Collapsed" for every other segment.
        /// </summary>
        public string IsSettlementCurrVisible
        {
            set
            {
                strIsSettlementCurrVisible = value;
                RaisePropertyChanged("IsSettlementCurrVisible");
            }
            get { return strIsSettlementCurrVisible; }
        }
        public string IsTradingCurrVisible
        {
            set
            {
                strIsTradingCurrVisible = value;
                RaisePropertyChanged("IsTradingCurrVisible");
            }
            get { return strIsTradingCurrVisible; }
        }
        /// <summary>
        /// "Visible" only when the contract response carries a non-empty sTradeCurrency. This is
        /// one of the two flags that gate IsReferenceRateVisible.
        /// </summary>
        public string IsTradedCurrencyVisible
        {
            set
            {
                strIsTradedCurrencyVisible = value;
                RaisePropertyChanged("IsTradedCurrencyVisible");
            }
            get { return strIsTradedCurrencyVisible; }
        }
        /// <summary>
        /// "Visible" only when the contract response carries a non-empty sBaseCurrency. This is the
        /// second flag that gates IsReferenceRateVisible.
        /// </summary>
        public string IsBaseCurrencyVisible
        {
            set
            {
                strIsBaseCurrencyVisible = value;
                RaisePropertyChanged("IsBaseCurrencyVisible");
            }
            get { return strIsBaseCurrencyVisible; }
        }
        /// <summary>
        /// "Visible" only when nReferanceRate is present and both the traded and base currency
        /// flags are "Visible". Otherwise it is "Collapsed".
        /// </summary>
        public string IsReferenceRateVisible
        {
            set
            {
                strIsReferenceRateVisible = value;
                RaisePropertyChanged("IsReferenceRateVisible");
            }
            get { return strIsReferenceRateVisible; }
        }
        public string SettlementCurr
        {
            set
            {
                strSettlementCurr = value;
                RaisePropertyChanged("SettlementCurr");
            }
            get { return strSettlementCurr; }
        }
        public string DeliverContractSize
        {
            set
            {
                strDeliverContractSize = value;
                RaisePropertyChanged("DeliverContractSize");
            }
            get { return strDeliverContractSize; }
        }
        public string TradedCurrency
        {
            set
            {
                strTradedCurrency = value;
                RaisePropertyChanged("TradedCurrency");
            }
            get { return strTradedCurrency; }
        }
        public string BaseCurrency
        {
            set
            {
                strBaseCurrency = value;
                RaisePropertyChanged("BaseCurrency");
            }
            get { return strBaseCurrency; }
        }
        public string ReferenceRate
        {
            set
            {
                strReferenceRate = value;
                RaisePropertyChanged("ReferenceRate");
            }
            get { return strReferenceRate; }
        }
        /// <summary>
        /// Set only for mapped segments 524288 and 1048576. The value is "Yes" when MathcingType is
        /// "1", "No" for any other value and "NA" when the key is missing. Other segments keep the
        /// previous value, which starts as "".
        /// </summary>
        public string MarginTradingAllowed
        {
            set
            {
                strMarginTradingAllowed = value;
                RaisePropertyChanged("MarginTradingAllowed");
            }
            get { return strMarginTradingAllowed; }
        }
        public string PreOpen
        {
            set
            {
                strPreOpen = value;
                RaisePropertyChanged("PreOpen");
            }
            get { return strPreOpen; }
        }
        /// <summary>
        /// Filled from nPriceQuotFactor, SPOS and SPOSTYPE in SetSecurityInfoDetails. For exchange
        /// BSE, a later block there overwrites the value set by the market segment block.
        /// </summary>
        public string CallAuction
        {
            set
            {
                strCallAuction = value;
                RaisePropertyChanged("CallAuction");
            }
            get { return strCallAuction; }
        }
        /// <summary>
        /// Yes/No flag for segment 1 and BSE. For MktSegId 15 it holds the MCXSXEQDQPERC text
        /// instead.
        /// </summary>
        public string CallAuction2
        {
            set
            {
                strCallAuction2 = value;
                RaisePropertyChanged("CallAuction2");
            }
            get { return strCallAuction2; }
        }

        /// <summary>
        /// "Visible" for exchange NSE and "Collapsed" otherwise. It is set first in
        /// SetSecurityInfoDetails, before any dictionary read that could throw, so it is updated
        /// even when parsing fails.
        /// </summary>
        public string CAVisible
        {
            set
            {
                strCAVisibility = value; RaisePropertyChanged("CAVisible");
            }
            get { return strCAVisibility; }
        }
        /// <summary>
        /// Shared by both responses. The security response puts the book-closure start date here
        /// and the contract response puts the issue start date here, so the last response to finish
        /// decides what is shown.
        /// </summary>
        public string StartDate
        {
            set
            {
                strStartDate = value;
                RaisePropertyChanged("StartDate");
            }
            get { return strStartDate; }
        }
        /// <summary>
        /// Shared the same way as StartDate: book-closure end date from the security response,
        /// issue maturity date from the contract response.
        /// </summary>
        public string EndDate
        {
            set
            {
                strEndDate = value;
                RaisePropertyChanged("EndDate");
            }
            get { return strEndDate; }
        }
        public string Purpose
        {
            set
            {
                strPurpose = value;
                RaisePropertyChanged("Purpose");
            }
            get { return strPurpose; }
        }
        /// <summary>
        /// Empty for MktSegId 9 and 10 and for COMDTY instruments. Otherwise it is the formatted
        /// nIssueMaturityDate, or empty when that value is "0".
        /// </summary>
        public string Maturity
        {
            set
            {
                strMaturity = value;
                RaisePropertyChanged("Maturity");
            }
            get { return strMaturity; }
        }
        public string ULAsset
        {

            set
            {

                strULAsset = value;

                RaisePropertyChanged("ULAsset");

            }

            get { return strULAsset; }

        }
        /// <summary>
        /// May hold a formatted date, an empty string or the literal "NA", depending on the mapped
        /// segment.
        /// </summary>
        public string IssueDate
        {
            set
            {
                strIssueDate = value;
                RaisePropertyChanged("IssueDate");
            }
            get { return strIssueDate; }
        }
        public string PriceQuote
        {
            set
            {
                strPriceQuote = value;
                RaisePropertyChanged("PriceQuote");
            }
            get { return strPriceQuote; }
        }
        public string TenderStartDate
        {
            set
            {
                strTenderStartDate = value;
                RaisePropertyChanged("TenderStartDate");
            }
            get { return strTenderStartDate; }
        }
        /// <summary>
        /// For non-FUTCOM contracts in mapped segments 256 and 16 this shows "NA" even when a date
        /// is present.
        /// </summary>
        public string TenderEndDate
        {
            set
            {
                strTenderEndDate = value;
                RaisePropertyChanged("TenderEndDate");
            }
            get { return strTenderEndDate; }
        }
        public string DelStartDate
        {
            set
            {
                strDelStartDate = value;
                RaisePropertyChanged("DelStartDate");
            }
            get { return strDelStartDate; }
        }
        public string DelEndDate
        {
            set
            {
                strDelEndDate = value;
                RaisePropertyChanged("DelEndDate");
            }
            get { return strDelEndDate; }
        }
        /// <summary>
        /// Like the other margin properties below, this is reset to "NA" at each contract response
        /// before segment-specific values replace it.
        /// </summary>
        public string OLongMargin
        {
            set
            {
                strOtherLongMargin = value;
                RaisePropertyChanged("OLongMargin");
            }
            get { return strOtherLongMargin; }
        }
        public string OShortMargin
        {
            set
            {
                strOtherShortMargin = value;
                RaisePropertyChanged("OShortMargin");
            }
            get { return strOtherShortMargin; }
        }
        /// <summary>
        /// Filled only when the contract response contains the "Initial Margin Long" key and the
        /// segment is not in the excluded list. Otherwise it is "NA".
        /// </summary>
        public string ILongMargin
        {
            set
            {
                strInitialLongMargin = value;
                RaisePropertyChanged("ILongMargin");
            }
            get { return strInitialLongMargin; }
        }
        public string IShortMargin
        {
            set
            {
                strInitialShortMargin = value;
                RaisePropertyChanged("IShortMargin");
            }
            get { return strInitialShortMargin; }
        }
        public string ExposureMargin
        {
            set
            {
                strExposureMargin = value;
                RaisePropertyChanged("ExposureMargin");
            }
            get { return strExposureMargin; }
        }
        public string AddPreExpMargin
        {
            set
            {
                strPreExpiryMargin = value;
                RaisePropertyChanged("AddPreExpMargin");
            }
            get { return strPreExpiryMargin; }
        }
        public string AddShortMargin
        {
            set
            {
                strAddShortMargin = value;
                RaisePropertyChanged("AddShortMargin");
            }
            get { return strAddShortMargin; }
        }
        public string AddLongMargin
        {
            set
            {
                strAddLongMargin = value;
                RaisePropertyChanged("AddLongMargin");
            }
            get { return strAddLongMargin; }
        }
        public string SpLongCashMargin
        {
            set
            {
                strSpLongCashMargin = value;
                RaisePropertyChanged("SpLongCashMargin");
            }
            get { return strSpLongCashMargin; }
        }
        public string SpShortCashMargin
        {
            set
            {
                strSpShortCashMargin = value;
                RaisePropertyChanged("SpShortCashMargin");
            }
            get { return strSpShortCashMargin; }
        }
        public string AppLongMargin
        {
            set
            {
                strAppLongMargin = value;
                RaisePropertyChanged("AppLongMargin");
            }
            get { return strAppLongMargin; }
        }
        public string AppShortMargin
        {
            set
            {
                strAppShortMargin = value;
                RaisePropertyChanged("AppShortMargin");
            }
            get { return strAppShortMargin; }
        }
        /// <summary>
        /// Assigned only when all four near and far month keys are present and the mapped segment
        /// is not 268435456 or 2097152. Otherwise it keeps its previous value, as FarMonthExpiry
        /// does.
        /// </summary>
        public string NearMonthExpiry
        {
            set
            {
                strNearMnthExpiry = value;
                RaisePropertyChanged("NearMonthExpiry");
            }
            get { return strNearMnthExpiry; }
        }
        public string FarMonthExpiry
        {
            set
            {
                strFarMnthExpiry = value;
                RaisePropertyChanged("FarMonthExpiry");
            }
            get { return strFarMnthExpiry; }
        }
        /// <summary>
        /// Every assignment goes through ResourceManager.GetCultureSpecificValues. Callers supply
        /// the caption text, and the stored value is whatever that call returns.
        /// </summary>
        public string PriceTickCaption
        {
            set
            {
                strPriceTickCaption = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("PriceTickCaption");
            }
            get { return strPriceTickCaption; }
        }
        /// <summary>
        /// The assigned text, whether "NA" or a formatted percentage, also goes through
        /// ResourceManager.GetCultureSpecificValues before it is stored.
        /// </summary>
        public string TenderLongMargin
        {
            set
            {
                strTenderLongMargin = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("TenderLongMargin");
            }
            get { return strTenderLongMargin; }
        }
        /// <summary>
        /// Handled the same way as TenderLongMargin, from nTenderShortMargin.
        /// </summary>
        public string TenderShortMargin
        {
            set
            {
                strTenderShortMargin = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("TenderShortMargin");
            }
            get { return strTenderShortMargin; }
        }
        #endregion Public Properties
        #region Constructors
        /// <summary>
        /// Leaves ScripDetail null. It must be set before either Load method's response is handled,
        /// because both Set*Details methods dereference it.
        /// </summary>
        public ScripInfo()
        {
        }
        #endregion Constructors
        #region Public Methods

        public ScripInfo(Scrip objScrip)
        {
            string strCommandId = User.SITemplateId + "|" + Convert.ToString(objScrip.ScripDet.MapMktSegId) + "|" + objScrip.ScripDet.Token;
        }
        /// <summary>
        /// Builds a request from the template id, mapped segment id and token of objScrip, then
        /// starts an asynchronous security call. The result arrives later in
        /// client_GetSecuirtyInfoCompleted, which works on ScripDetail, not on this argument.
        /// </summary>
        public void LoadSecurityInfo(Scrip objScrip)
        {
            // A new client is created per call, so each handler subscription below belongs to
            // exactly one request.
            TradingWCFClient client = new TradingWCFClient();
            try
            {


                StringBuilder objBuilder = new StringBuilder();
                // Each pair is the integer value of an EnumPlaceOrderFieldIndex member, then "=",
                // then the value. Pairs are separated by "|" with none after the last. With
                // template 7, segment 1 and token 500 the shape is a=7|b=1|c=500, where a, b and c
                // are those enum integers.
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.SITemplateID).Append("=").Append(User.SITemplateId).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.MarketSegmentID).Append("=").Append(objScrip.ScripDet.MapMktSegId).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.Token).Append("=").Append(objScrip.ScripDet.Token);

                string strCommandId = objBuilder.ToString();
                client.GetSecuirtyInfoCompleted += new EventHandler<GetSecuirtyInfoCompletedEventArgs>(client_GetSecuirtyInfoCompleted);
                // User.OCToken and User.OCTransactionId are sent with the command string.
                // Exceptions raised while building or starting the call are logged and not
                // rethrown, so a failure here raises no bind event.
                client.GetSecuirtyInfoAsync(strCommandId, User.OCToken, User.OCTransactionId);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("ScripInfo.cs", "LoadSecurityInfo", e);
            }
        }

        /// <summary>
        /// Uses the same request pattern as LoadSecurityInfo with six more pairs describing the
        /// contract. Unlike LoadSecurityInfo, an exception here reaches the caller instead of being
        /// logged.
        /// </summary>
        public void LoadContractInfo(Scrip objScrip)
        {
            try
            {

                TradingWCFClient client = new TradingWCFClient();

                StringBuilder objBuilder = new StringBuilder();
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.SITemplateID).Append("=").Append(User.SITemplateId).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.MarketSegmentID).Append("=").Append(objScrip.ScripDet.MapMktSegId).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.Token).Append("=").Append(objScrip.ScripDet.Token).Append("|");
                // Symbol, expiry, series (taken from InstrumentName), strike price, decimal
                // locator and option type are appended as they are on objScrip.
                // StringBuilder.Append adds nothing for a null, so a null member leaves an empty
                // value after its "=".
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.Symbol).Append("=").Append(objScrip.Symbol).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.ExpiryDate).Append("=").Append(objScrip.ExpiryDate).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.Series).Append("=").Append(objScrip.InstrumentName).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.StrikePrice).Append("=").Append(objScrip.StrikePrice).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.DecimalLocator).Append("=").Append(objScrip.DecimalLocator).Append("|");
                objBuilder.Append((int)EnumPlaceOrderFieldIndex.OptionType).Append("=").Append(objScrip.OptionType);

                string strCommandId = objBuilder.ToString();

                client.GetContractInfoCompleted += new EventHandler<GetContractInfoCompletedEventArgs>(client_GetContractInfoCompleted);
                client.GetContractInfoAsync(strCommandId, User.OCToken, User.OCTransactionId);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Nothing is logged here.
                throw;
            }
        }
        #endregion Public Methods
        #region Private Methods
        /// <summary>
        /// Runs when the asynchronous contract call completes. CommonMethods.ValidateSession sees
        /// the result first. A true ResponseStatus sends ResponseDictionary to
        /// SetContractInfoDetails; otherwise ResponseString is logged. If the call itself failed,
        /// reading e.Result throws, and the catch logs it.
        /// </summary>
        private void client_GetContractInfoCompleted(object sender, GetContractInfoCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    Dictionary<string,string> dictDetails = e.Result.ResponseDictionary;
                    // SetContractInfoDetails swallows its own exceptions, so this catch mostly
                    // sees failures from e.Result or ValidateSession.
                    SetContractInfoDetails(dictDetails);
                }
                else
                    LogManager.WriteErrorLog("ScripInfo.cs", "client_GetContractInfoCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripInfo.cs", "client_GetContractInfoCompleted", ex);
            }
        }

        /// <summary>
        /// Follows the same flow as the contract handler. Here the catch also receives exceptions
        /// rethrown by SetSecurityInfoDetails, after that method's bind event has already fired.
        /// </summary>
        private void client_GetSecuirtyInfoCompleted(object sender, GetSecuirtyInfoCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    Dictionary<string, string> dictDetails = e.Result.ResponseDictionary;
                    SetSecurityInfoDetails(dictDetails);
                }
                else
                    LogManager.WriteErrorLog("ScripInfo.cs", "client_GetSecuirtyInfoCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripInfo.cs", "client_GetSecuirtyInfoCompleted", ex);
            }
        }

        /// <summary>
        /// Maps the security response into ScripDetail and the bound properties. Each key read
        /// through the indexer must be present, or KeyNotFoundException ends the method. The catch
        /// rethrows to the handler, and the finally still raises evtBindSecurityInfo with whatever
        /// was set up to that point.
        /// </summary>
        private void SetSecurityInfoDetails(Dictionary<string, string> dictDetails)
        {
            try
            {
                if (ScripDetail.ExchangeName == "NSE")
                    CAVisible = "Visible";
                else
                    CAVisible = "Collapsed";
                // MarketLot, InstrumentName, ISIN and SecurityDesc are written into ScripDetail,
                // so they change the shared Scrip rather than a property of this view model.
                ScripDetail.MarketLot = dictDetails["nRegularLot"].Trim();
                ScripDetail.InstrumentName = dictDetails["nInstrumentType"].Trim();
                // nPriceTick arrives scaled by 100: "5" becomes 0.05 and "250" becomes 2.5.
                // Convert.ToString of the double gives no fixed number of decimals. An empty value
                // gives an empty tick.
                ScripDetail.PriceTick = dictDetails["nPriceTick"] != string.Empty ? Convert.ToString((Convert.ToDouble(dictDetails["nPriceTick"]) / 100)) : string.Empty;
                // An ISIN that is blank after trimming is shown as "N.A".
                ScripDetail.ISIN = dictDetails["sISINCode"].Trim() != string.Empty ? dictDetails["sISINCode"].Trim() : "N.A";
                ScripDetail.SecurityDesc = dictDetails["sSecurityDesc"].Trim();
                ScripDetail.ExpiryDate = dictDetails["nExDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nExDate"]), "ddMMMyyyy").Trim() : string.Empty;
                IssuedCapital = dictDetails["nIssuedCapital"];
                // Face value, freeze percent and margin multiplier are each divided by 100 and
                // shown with two decimals. Only the freeze value gets a "%" suffix.
                FaceValue = dictDetails["nFaceValue"] != string.Empty ? (Convert.ToDouble(dictDetails["nFaceValue"]) / 100).ToString("0.00").Trim() : string.Empty;
                QtyFreeze = dictDetails["nFreezePercent"] != string.Empty ? (Convert.ToDouble(dictDetails["nFreezePercent"]) / 100).ToString("0.00").Trim() + "%" : string.Empty;
                MarginPercent = dictDetails["nMarginMultiplier"] != string.Empty ? (Convert.ToDouble(dictDetails["nMarginMultiplier"]) / 100).ToString("0.00").Trim() : string.Empty;
                ExMultiplier = dictDetails["nIntrinsicValue"].ToString().Trim();
                // The book-closure dates follow the same rule: "0" means no date.
                StartDate = dictDetails["nBookClosureStartDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nBookClosureStartDate"]), "ddMMMyyyy").Trim() : string.Empty;
                EndDate = dictDetails["nBookClosureEndDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nBookClosureEndDate"]), "ddMMMyyyy").Trim() : string.Empty;
                // For exchange NSEL the book-closure dates are blanked after being parsed, so a
                // bad value there still throws first.
                if (ScripDetail.ExchangeName == "NSEL")
                {
                    StartDate = string.Empty;
                    EndDate = string.Empty;
                }
                PreOpen = dictDetails["nNormal_SecurityStatus"].ToString().Trim();
                // For mapped segment 512, sRemarks is never read, so that key may be absent for
                // that segment without an exception.
                if (ScripDetail.ScripDet.MapMktSegId == 512)
                    Purpose = string.Empty;
                else
                    Purpose = dictDetails["sRemarks"].ToString().Trim();

                // Only MktSegId 1 and 15 fill the call auction pair here. Segment 1 derives Yes/No
                // flags. Segment 15 copies MCXSXEQDQPERC into CallAuction2 and blanks CallAuction.
                // Other segments leave both unchanged unless the BSE block below applies.
                if (ScripDetail.ScripDet.MktSegId == 1 || ScripDetail.ScripDet.MktSegId == 15)
                {
                    if (ScripDetail.ScripDet.MktSegId != 15)
                    {
                        // CallAuction is "Yes" when nPriceQuotFactor is "5" or SPOSTYPE is "12".
                        // For example, SPOS "1" with SPOSTYPE "12" gives CallAuction "Yes" but
                        // CallAuction2 "No", because CallAuction2 needs both SPOS and SPOSTYPE to
                        // be "12".
                        if (dictDetails["nPriceQuotFactor"].ToString().Trim().Equals("5") || dictDetails["SPOSTYPE"].ToString().Trim().Equals("12"))
                            CallAuction = "Yes";
                        else
                            CallAuction = "No";
                        if (dictDetails["SPOS"].Equals("12") && dictDetails["SPOSTYPE"].ToString().Trim().Equals("12"))
                            CallAuction2 = "Yes";
                        else
                            CallAuction2 = "No";
                    }
                    else
                    {
                        CallAuction2 = dictDetails["MCXSXEQDQPERC"].ToString().Trim();

                        CallAuction = string.Empty;
                    }
                }



                // Runs after the segment block and overrides it for exchange BSE. CallAuction2 is
                // "Yes" only when SPOS and SPOSTYPE are both "12", and CallAuction only when both
                // are "2". Any other pair gives "No" for both.
                if (ScripDetail.ExchangeName == "BSE")
                {
                    CallAuction = "No";
                    if (dictDetails["SPOS"].ToString().Trim().Equals("12") && dictDetails["SPOSTYPE"].ToString().Trim().Equals("12"))
                    {
                        CallAuction2 = "Yes";
                    }
                    else
                        CallAuction2 = "No";
                    if (dictDetails["SPOS"].ToString().Trim().Equals("2") && dictDetails["SPOSTYPE"].ToString().Trim().Equals("2"))
                    {
                        CallAuction = "Yes";
                    }
                    else
                        CallAuction = "No";
                }

                // Because the tests run in order, 2097153 and 1048576 get USD, 524288 gets AED and
                // every other segment gets Rs. SetContractInfoDetails sets the caption again from
                // its own segment list.
                if (ScripDetail.ScripDet.MapMktSegId == 2097153 || ScripDetail.ScripDet.MapMktSegId == 1048576)
                    PriceTickCaption = "Price Tick (USD)";
                else if (ScripDetail.ScripDet.MapMktSegId == 524288 || ScripDetail.ScripDet.MapMktSegId == 1048576)
                    PriceTickCaption = "Price Tick (AED)";
                else
                    PriceTickCaption = "Price Tick (Rs.)";

                // The inner try covers only the MathcingType lookup, so a missing key gives "NA"
                // instead of ending the whole method.
                if (ScripDetail.ScripDet.MapMktSegId == 524288 || ScripDetail.ScripDet.MapMktSegId == 1048576)
                {
                    try
                    {
                        if (dictDetails["MathcingType"].ToString().Trim() == "1")
                            MarginTradingAllowed = "Yes";
                        else
                            MarginTradingAllowed = "No";
                    }
                    catch (Exception)
                    {
                        MarginTradingAllowed = "NA";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Raised even while an exception is propagating from the catch above, so listeners
                // may see partially updated values.
                if (evtBindSecurityInfo != null)
                    evtBindSecurityInfo(this);
            }
        }

        /// <summary>
        /// Maps the contract response into ScripDetail and the bound properties, in order. Each key
        /// read through the indexer must be present. The empty catch below stops processing at the
        /// first failure, and the finally still raises evtBindContractInfo, so later properties
        /// keep their earlier values.
        /// </summary>
        private void SetContractInfoDetails(Dictionary<string,string> dictDetails)
        {
            try
            {
                ScripDetail.SecurityDesc = dictDetails["sSecurityDesc"];
                ScripDetail.MarketLot = dictDetails["nRegularLot"];
                // InstrumentName is written before every test on it below (INDEX, COMDTY, FUTCOM
                // and the AUC names). Moving this line later would make those tests use the
                // previous instrument name.
                ScripDetail.InstrumentName =dictDetails["sInstrumentName"];

                // These defaults stay in place when nPriceTick is empty: a divisor of 100 and an
                // empty format. The reference rate step near the end reuses both, and
                // decimal.ToString with an empty format gives the general format.
                int intDecimalLocator = 100;
                string strDecimalFormtter = string.Empty;
                if (!string.IsNullOrEmpty(dictDetails["nPriceTick"]))
                {
                    // A zero locator is replaced by "100" on the scrip itself, and the divisor
                    // below falls back to 100 for it as well.
                    if (dictDetails["nDecimalLocator"].Equals("0"))
                        ScripDetail.DecimalLocator = "100";
                    // A blank or zero locator falls back to 100. A non-numeric one throws, and the empty
                    // catch swallows it, leaving the remaining fields unset.
                    intDecimalLocator = dictDetails["nDecimalLocator"] != string.Empty && !dictDetails["nDecimalLocator"].Equals("0") ? Convert.ToInt32(dictDetails["nDecimalLocator"]) : 100;
                    // The formatter comes from TradingMethods.GetPriceFormatter for this locator
                    // and mapped segment. INDEX instruments use "0.00" instead.
                    strDecimalFormtter = TradingMethods.GetPriceFormatter(intDecimalLocator.ToString(), ScripDetail.ScripDet.MapMktSegId);
                    if (ScripDetail.InstrumentName == "INDEX")
                        strDecimalFormtter = "0.00";
                    // Tick equals nPriceTick divided by the locator, as a decimal. "25" with
                    // locator 100 gives 0.25, and "5" with locator 10000 gives 0.0005; each is
                    // then formatted with strDecimalFormtter. Non-numeric text throws and ends the
                    // method.
                    ScripDetail.PriceTick = (Convert.ToDecimal(dictDetails["nPriceTick"])/intDecimalLocator).ToString(strDecimalFormtter);
                }

                // MktSegId 9 and 10 and COMDTY instruments show no maturity. Other scrips show
                // nIssueMaturityDate unless it is "0".
                if (ScripDetail.ScripDet.MktSegId == 9 || ScripDetail.ScripDet.MktSegId == 10 || ScripDetail.InstrumentName == "COMDTY")
                {
                    Maturity = string.Empty;
                }
                else
                {
                    Maturity = dictDetails["nIssueMaturityDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssueMaturityDate"].ToString().Trim()), "ddMMMyyyy") : string.Empty;
                }
                // ULAsset is taken from sAssetName, trimmed, so that key must be present for
                // processing to continue.
                ULAsset = dictDetails["sAssetName"].Trim();


                // Expiry is blanked for 256 unless FUTCOM, for 257 and 4096, and for 16 when the
                // instrument name starts with "AUC". Otherwise nExpiryDate is formatted, with "0"
                // meaning no date.
                if ((ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM")
                    || ScripDetail.ScripDet.MapMktSegId == 257
                    || (ScripDetail.ScripDet.MapMktSegId == 16 && ScripDetail.InstrumentName.StartsWith("AUC"))
                        || ScripDetail.ScripDet.MapMktSegId == 4096)
                    ScripDetail.ExpiryDate = string.Empty;
                else
                    ScripDetail.ExpiryDate = dictDetails["nExpiryDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nExpiryDate"].ToString().Trim()), "ddMMMyyyy") : string.Empty;
                // A factor of "10" with unit "X" gives "10 X". A factor of "0" shows the unit
                // alone. The factor is trimmed but the unit is not.
                PriceQuote = !dictDetails["nPriceQuotFactor"].ToString().Trim().Equals("0") ? dictDetails["nPriceQuotFactor"].ToString().Trim() + " " + dictDetails["sPriceQuotUnit"].ToString() : dictDetails["sPriceQuotUnit"].ToString();
                // A blank indicator counts as 0. With a usable exposure value, that leads to
                // "0.00" below.
                int iMarginTypeIndicator = dictDetails["nMarginTypeIndicator"].Trim() != string.Empty ? Convert.ToInt32(dictDetails["nMarginTypeIndicator"].Trim()) : 0;

                // Cleared first, so a -1 or non-numeric nExposureMarginAdditional leaves
                // MarginPercent empty.
                MarginPercent = string.Empty;
                string strVerificationString = dictDetails["nExposureMarginAdditional"].ToString().Trim();
                if (CheckForNonMinusOne(strVerificationString))
                {
                    // Indicator 1 treats the value as a percentage: "7.5" gives "7.50%". Indicator
                    // 2 treats it as hundredths: "750" gives "7.50" with no percent sign. Any
                    // other indicator gives "0.00".
                    if (iMarginTypeIndicator == 1)
                        MarginPercent = Convert.ToDouble(strVerificationString).ToString("F2") + "%";
                    else if (iMarginTypeIndicator == 2)
                        MarginPercent = (Convert.ToDouble(strVerificationString) / 100).ToString("0.00");
                    else
                        MarginPercent = "0.00";
                }
                double dblExMultiplier;
                // Mapped segments 2 and 4 scale nIntrinsicValue by 1/10000: "25000" gives "2.50",
                // and a blank gives "0.00". Other segments show the raw trimmed text.
                if (ScripDetail.ScripDet.MapMktSegId == 2 || ScripDetail.ScripDet.MapMktSegId == 4)
                {
                    dblExMultiplier = dictDetails["nIntrinsicValue"].Trim() != string.Empty ? Convert.ToDouble(dictDetails["nIntrinsicValue"].Trim()) / 10000.0 : 0;
                    ExMultiplier = dblExMultiplier.ToString("0.00");
                }
                else
                {
                    ExMultiplier = dictDetails["nIntrinsicValue"].Trim();
                }


                // The first matching branch wins. Blank for 256 and 16 unless FUTCOM, and for 257,
                // 1024, 16384 and COMDTY. "NA" for the five segments in the second test. Otherwise
                // nIssuePDate is formatted, with "0" meaning no date.
                if ((ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM") || (ScripDetail.ScripDet.MapMktSegId == 257 || ScripDetail.ScripDet.MapMktSegId == 1024 || ScripDetail.ScripDet.MapMktSegId == 16384) || (ScripDetail.ScripDet.MapMktSegId == 16 && ScripDetail.InstrumentName != "FUTCOM") ||
                    ScripDetail.InstrumentName == "COMDTY")
                    IssueDate = string.Empty;
                else if (ScripDetail.ScripDet.MapMktSegId == 262144 || ScripDetail.ScripDet.MapMktSegId == 32768
                    || ScripDetail.ScripDet.MapMktSegId == 65537 || ScripDetail.ScripDet.MapMktSegId == 262145 ||
                    ScripDetail.ScripDet.MapMktSegId == 32769)
                    IssueDate = "NA";
                else
                    IssueDate = dictDetails["nIssuePDate"] != "0" ? TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssuePDate"].ToString().Trim()), "ddMMMyyyy") : string.Empty;
                // A start date is shown only when nIssueStartDate passes
                // TradingMethods.CheckNonBlankNonZero and the segment is not 4. Segments 16, 64
                // and 16384 use the pattern with HH:mm:ss; the others use the date-only pattern.
                if (TradingMethods.CheckNonBlankNonZero(dictDetails["nIssueStartDate"].ToString()) && ScripDetail.ScripDet.MapMktSegId != 4)
                {

                    if (ScripDetail.ScripDet.MapMktSegId == 16 ||
                        ScripDetail.ScripDet.MapMktSegId == 64 || ScripDetail.ScripDet.MapMktSegId == 16384)
                        StartDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssueStartDate"]), "ddMMMyyyy HH:mm:ss");
                    else
                        StartDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssueStartDate"]), "ddMMMyyyy");
                }
                else
                    StartDate = string.Empty;
                // The end date is blank for the same 256, 257, 16 and COMDTY cases as the issue
                // date. Otherwise it follows the start date's CheckNonBlankNonZero, segment 4 and
                // time-of-day rules, reading nIssueMaturityDate.
                if (ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM" || ScripDetail.ScripDet.MapMktSegId == 257 || (ScripDetail.ScripDet.MapMktSegId == 16 && ScripDetail.InstrumentName != "FUTCOM") || ScripDetail.InstrumentName == "COMDTY")
                    EndDate = string.Empty;
                else if (TradingMethods.CheckNonBlankNonZero(dictDetails["nIssueMaturityDate"]) && ScripDetail.ScripDet.MapMktSegId != 4)
                {
                    if (ScripDetail.ScripDet.MapMktSegId == 16 ||
                        ScripDetail.ScripDet.MapMktSegId == 64 || ScripDetail.ScripDet.MapMktSegId == 16384)
                        EndDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssueMaturityDate"]), "ddMMMyyyy HH:mm:ss");
                    else
                        EndDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nIssueMaturityDate"]), "ddMMMyyyy");
                }
                else
                    EndDate = string.Empty;
                // Tender dates come from nExerciseStartDate and nExerciseEndDate. Segment 4 and
                // COMDTY instruments get none, and the end date also excludes segment 257.
                if (TradingMethods.CheckNonBlankNonZero(dictDetails["nExerciseStartDate"]) && ScripDetail.ScripDet.MapMktSegId != 4 && ScripDetail.InstrumentName != "COMDTY")
                    TenderStartDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nExerciseStartDate"]), "ddMMMyyyy");
                else
                    TenderStartDate = string.Empty;
                if (TradingMethods.CheckNonBlankNonZero(dictDetails["nExerciseEndDate"]) && ScripDetail.ScripDet.MapMktSegId != 4 && ScripDetail.ScripDet.MapMktSegId != 257 && ScripDetail.InstrumentName != "COMDTY")
                {
                    // Within the allowed set, non-FUTCOM contracts in 256 and 16 show "NA" instead
                    // of a date. Because && binds tighter than ||, each FUTCOM test applies only
                    // to its own segment.
                    if (ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM" || ScripDetail.ScripDet.MapMktSegId == 16 && ScripDetail.InstrumentName != "FUTCOM")
                        TenderEndDate = "NA";
                    else
                        TenderEndDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nExerciseEndDate"]), "ddMMMyyyy");
                }
                else
                    TenderEndDate = string.Empty;
                // The delivery start date excludes only COMDTY instruments. The delivery end date
                // also excludes segments 4 and 257.
                if (TradingMethods.CheckNonBlankNonZero(dictDetails["nNoDeliveryStartDate"]) && ScripDetail.InstrumentName != "COMDTY")
                    DelStartDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nNoDeliveryStartDate"]), "ddMMMyyy");
                else
                    DelStartDate = string.Empty;
                if (TradingMethods.CheckNonBlankNonZero(dictDetails["nNoDeliveryEndDate"]) && ScripDetail.ScripDet.MapMktSegId != 4 && ScripDetail.ScripDet.MapMktSegId != 257 && ScripDetail.InstrumentName != "COMDTY")
                {
                    // Uses the same "NA" rule as the tender end date for non-FUTCOM contracts in
                    // 256 and 16.
                    if (ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM" || ScripDetail.ScripDet.MapMktSegId == 16 && ScripDetail.InstrumentName != "FUTCOM")
                        DelEndDate = "NA";
                    else
                        DelEndDate = TradingMethods.FormatDate(Convert.ToDouble(dictDetails["nNoDeliveryEndDate"]), "ddMMMyyyy");
                }
                else
                    DelEndDate = string.Empty;
                // All ten margin fields start at "NA" on every contract response. Segments without
                // their own block below therefore show "NA" rather than values left from an
                // earlier scrip.
                OLongMargin = "NA";
                OShortMargin = "NA";
                ExposureMargin = "NA";
                AddPreExpMargin = "NA";
                AddShortMargin = "NA";
                SpLongCashMargin = "NA";
                AddLongMargin = "NA";
                SpShortCashMargin = "NA";
                TenderLongMargin = "NA";
                TenderShortMargin = "NA";
                // MktSegId 5 and 11 fill the other and tender margins. Each value that is not -1
                // and parses as a number goes through FormatToPercentage, for example "12.5"
                // becomes "12.50 %".
                if (ScripDetail.ScripDet.MktSegId == 5 || ScripDetail.ScripDet.MktSegId == 11)
                {
                    if (CheckForNonMinusOne(dictDetails["nOtherLongMargin"].ToString()))
                        OLongMargin = FormatToPercentage(dictDetails["nOtherLongMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nOtherShortMargin"].ToString()))
                        OShortMargin = FormatToPercentage(dictDetails["nOtherShortMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nTenderLongMargin"].ToString()))
                        TenderLongMargin = FormatToPercentage(dictDetails["nTenderLongMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nTenderShortMargin"].ToString()))
                        TenderShortMargin = FormatToPercentage(dictDetails["nTenderShortMargin"].ToString());
                }
                // MktSegId 7 fills the exposure, pre-expiry, additional and special cash margins
                // the same way. A -1 value keeps "NA".
                if (ScripDetail.ScripDet.MktSegId == 7)
                {
                    if (CheckForNonMinusOne(dictDetails["nExposureMarginAdditional"].ToString()))
                        ExposureMargin = FormatToPercentage(dictDetails["nExposureMarginAdditional"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nPreExpiryMargin"].ToString()))
                        AddPreExpMargin = FormatToPercentage(dictDetails["nPreExpiryMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nAdditionalShortMargin"].ToString()))
                        AddShortMargin = FormatToPercentage(dictDetails["nAdditionalShortMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nSpecialCashLongMargin"].ToString()))
                        SpLongCashMargin = FormatToPercentage(dictDetails["nSpecialCashLongMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nAdditionalLongMargin"].ToString()))
                        AddLongMargin = FormatToPercentage(dictDetails["nAdditionalLongMargin"].ToString());
                    if (CheckForNonMinusOne(dictDetails["nSpecialCashShortMargin"].ToString()))
                        SpShortCashMargin = FormatToPercentage(dictDetails["nSpecialCashShortMargin"].ToString());
                }
                // When "Initial Margin Long" is present, the initial and total margins are shown
                // as sent, with empty values shown as "NA". The listed segments and the four AUC
                // instrument names in 16 show "NA" for all four fields instead.
                if (dictDetails.ContainsKey("Initial Margin Long"))
                {
                    if ((ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM") || (ScripDetail.ScripDet.MapMktSegId == 257 || ScripDetail.ScripDet.MapMktSegId == 16384) || (ScripDetail.ScripDet.MapMktSegId == 16 && (ScripDetail.InstrumentName == "AUCBI" || ScripDetail.InstrumentName == "AUCSO" || ScripDetail.InstrumentName == "AUCTBI" || ScripDetail.InstrumentName == "AUCTSO")) ||
                        (ScripDetail.ScripDet.MapMktSegId == 4 || ScripDetail.ScripDet.MapMktSegId == 65536 || ScripDetail.ScripDet.MapMktSegId == 262144 || ScripDetail.ScripDet.MapMktSegId == 32768 || ScripDetail.ScripDet.MapMktSegId == 32769 || ScripDetail.ScripDet.MapMktSegId == 65537 || ScripDetail.ScripDet.MapMktSegId == 262145) || ScripDetail.ScripDet.MapMktSegId == 2097152)
                    {
                        ILongMargin = "NA";
                        IShortMargin = "NA";
                        AppLongMargin = "NA";
                        AppShortMargin = "NA";
                    }
                    else
                    {
                        // Only the long initial margin is tested against -1. If it is -1 or not
                        // numeric, ILongMargin keeps the value it had before this response.
                        if (CheckForNonMinusOne(dictDetails["Initial Margin Long"].ToString()))
                            ILongMargin = dictDetails["Initial Margin Long"] != string.Empty ? dictDetails["Initial Margin Long"] : "NA";
                        IShortMargin = dictDetails["Initial Margin Short"] != string.Empty ? dictDetails["Initial Margin Short"] : "NA";
                        AppLongMargin = dictDetails["Total Margin Long"] != string.Empty ? dictDetails["Total Margin Long"] : "NA";
                        AppShortMargin = dictDetails["Total Margin Short"] != string.Empty ? dictDetails["Total Margin Short"] : "NA";
                    }
                }
                else
                {
                    // Without that key, all four fields are "NA", except that segments outside
                    // this list get empty total margins. This list adds 4096 and 268435456 and
                    // drops 2097152 compared with the branch above.
                    if ((ScripDetail.ScripDet.MapMktSegId == 256 && ScripDetail.InstrumentName != "FUTCOM") || (ScripDetail.ScripDet.MapMktSegId == 257 || ScripDetail.ScripDet.MapMktSegId == 16384) || (ScripDetail.ScripDet.MapMktSegId == 16 && (ScripDetail.InstrumentName == "AUCBI" || ScripDetail.InstrumentName == "AUCSO" || ScripDetail.InstrumentName == "AUCTBI" || ScripDetail.InstrumentName == "AUCTSO")) ||
                        (ScripDetail.ScripDet.MapMktSegId == 4 || ScripDetail.ScripDet.MapMktSegId == 65536 || ScripDetail.ScripDet.MapMktSegId == 262144 || ScripDetail.ScripDet.MapMktSegId == 32768 || ScripDetail.ScripDet.MapMktSegId == 32769 || ScripDetail.ScripDet.MapMktSegId == 65537 || ScripDetail.ScripDet.MapMktSegId == 262145 || ScripDetail.ScripDet.MapMktSegId == 4096)
                        || ScripDetail.ScripDet.MapMktSegId == 268435456)
                    {
                        ILongMargin = "NA";
                        IShortMargin = "NA";
                        AppLongMargin = "NA";
                        AppShortMargin = "NA";
                    }
                    else
                    {
                        ILongMargin = "NA";
                        IShortMargin = "NA";
                        AppLongMargin = string.Empty;
                        AppShortMargin = string.Empty;
                    }
                }

                // Each expiry is shown as the symbol, a space and the formatted date, and only
                // when all four keys exist.
                if (dictDetails.ContainsKey("NearMonthSymbol") && dictDetails.ContainsKey("NearMonthExpiry") && dictDetails.ContainsKey("FarMonthSymbol") && dictDetails.ContainsKey("FarMonthExpiry") && ScripDetail.ScripDet.MapMktSegId != 268435456 && ScripDetail.ScripDet.MapMktSegId != 2097152)
                {

                    NearMonthExpiry = dictDetails["NearMonthSymbol"] + " " + TradingMethods.FormatDate(Convert.ToDouble(dictDetails["NearMonthExpiry"]), "ddMMMyyyy");
                    FarMonthExpiry = dictDetails["FarMonthSymbol"] + " " + TradingMethods.FormatDate(Convert.ToDouble(dictDetails["FarMonthExpiry"]), "ddMMMyyyy");
                }
                // Contract-side caption: USD for 2097152, 2097153 and 65536, Rs. otherwise. It
                // replaces the caption from the security response whenever this method runs after
                // it.
                if (ScripDetail.ScripDet.MapMktSegId == 2097152 ||
                    ScripDetail.ScripDet.MapMktSegId == 2097153 ||
                    ScripDetail.ScripDet.MapMktSegId == 65536)
                    PriceTickCaption = "Price Tick (USD)";
                else
                    PriceTickCaption = "Price Tick (Rs.)";
                // Only these six mapped segments show the lot unit and order limits, and each key
                // may be absent, which shows "NA". A max value of "-1" shows as "Unlimited", so
                // "-1" gives "Unlimited" while "500000" stays "500000".
                switch (ScripDetail.ScripDet.MapMktSegId)
                {
                    case 1:
                    case 2:
                    case 16:
                    case 64:
                    case 2048:
                    case 16384:
                        LotUnit = dictDetails.ContainsKey("sQtyUnit") && !string.IsNullOrEmpty(dictDetails["sQtyUnit"]) ? dictDetails["sQtyUnit"] : "NA";
                        MaxOrderSize = dictDetails.ContainsKey("nMaxSingleTransactionQty") && !string.IsNullOrEmpty(dictDetails["nMaxSingleTransactionQty"]) ? dictDetails["nMaxSingleTransactionQty"] : "NA";
                        MaxOrderValue = dictDetails.ContainsKey("nMaxSingleTransactionValue") && !string.IsNullOrEmpty(dictDetails["nMaxSingleTransactionValue"]) ? dictDetails["nMaxSingleTransactionValue"] != "-1" ? dictDetails["nMaxSingleTransactionValue"] : "Unlimited" : "NA";
                        break;
                    default:
                        LotUnit = "NA";
                        MaxOrderSize = "NA";
                        MaxOrderValue = "NA";
                        break;
                }
                // Trading currency, settlement currency and delivery size are shown only for
                // 65536, and these three keys must exist for that segment.
                if (ScripDetail.ScripDet.MapMktSegId == 65536)
                {
                    TradingCurr = dictDetails["sTradingCurrency"].Trim();
                    SettlementCurr = dictDetails["sSettlementCurrency"].Trim();
                    DeliverContractSize = dictDetails["nDeliveryContractSize"].Trim();
                    IsSettlementCurrVisible = "Visible";
                    IsTradingCurrVisible = "Visible";
                }
                else
                {
                    TradingCurr = "";
                    SettlementCurr = "";
                    DeliverContractSize = "";
                    IsSettlementCurrVisible = "Collapsed";
                    IsTradingCurrVisible = "Collapsed";
                }
                // A missing or empty sTradeCurrency only collapses the row. TradedCurrency keeps
                // its earlier text.
                if (dictDetails.ContainsKey("sTradeCurrency") && dictDetails["sTradeCurrency"].Length > 0)
                {
                    TradedCurrency = dictDetails["sTradeCurrency"].Trim();
                    IsTradedCurrencyVisible = "Visible";
                }
                else
                {
                    IsTradedCurrencyVisible = "Collapsed";
                }
                // A missing or empty sBaseCurrency only collapses the row. BaseCurrency keeps its
                // earlier text.
                if (dictDetails.ContainsKey("sBaseCurrency") && dictDetails["sBaseCurrency"].Length > 0)
                {
                    BaseCurrency = dictDetails["sBaseCurrency"].Trim();
                    IsBaseCurrencyVisible = "Visible";
                }
                else
                {
                    IsBaseCurrencyVisible = "Collapsed";
                }
                // Depends on the two visibility flags set just above, so this block must stay
                // after them. It reuses the price tick divisor and format: nReferanceRate "7450"
                // with locator 100 gives 74.5 before formatting.
                if (dictDetails.ContainsKey("nReferanceRate"))
                {
                    if (IsBaseCurrencyVisible == "Collapsed" || IsTradedCurrencyVisible == "Collapsed")
                    {
                        IsReferenceRateVisible = "Collapsed";
                    }
                    else
                    {
                        ReferenceRate = (Convert.ToDecimal(dictDetails["nReferanceRate"]) / intDecimalLocator).ToString(strDecimalFormtter);
                        IsReferenceRateVisible = "Visible";
                    }
                }
                else
                {
                    IsReferenceRateVisible = "Collapsed";
                }
            }
                
            catch (Exception)
            {
            }
            finally
            {
                // Raised after a failure has been swallowed as well, so every response that
                // reaches this method produces one callback.
                if (evtBindContractInfo != null)
                    evtBindContractInfo(this);
            }
        }
        /// <summary>
        /// This function formats the double value to 2 decimal and appends a % sign at the end
        /// </summary>
        string FormatToPercentage(string strUnmodified)
        {
            // Returns "" for blank or non-numeric input. Otherwise it returns two decimals
            // followed by " %" with a space, for example "3" gives "3.00 %". A null input throws
            // on Trim and is caught, which also gives "".
            string strModified = string.Empty;
            try
            {
                if (strUnmodified.Trim().Length > 0)
                    strModified = Convert.ToDouble(strUnmodified).ToString("0.00") + " %";
            }
            catch
            {
                strModified = string.Empty;
            }
            return strModified;
        }
        /// <summary>
        /// Check for -1
        /// </summary>
        bool CheckForNonMinusOne(string strVerificationString)
        {
            bool bitNotMinusOne = false;
            try
            {
                if (!Convert.ToDouble(strVerificationString).ToString("0.00").Equals("-1.00"))
                    bitNotMinusOne = true;
            }
            catch
            {
                bitNotMinusOne = false;
            }
            return bitNotMinusOne;
        }
        #endregion Private Methods
        #region Delegates
        /// <summary>
        /// Signature for both bind events. The argument is the ScripInfo whose properties were just
        /// updated.
        /// </summary>
        public delegate void BindSecurityInfo(ScripInfo objScripInfo);
        public delegate void BindContractnfo(ScripInfo objScripInfo);
        #endregion Delegates
    }
}
