/*
 * Holds the state and server look-ups of the single-order ticket view model. Most properties are
 * field wrappers that raise change notifications for the bindings. The Validity, OrderPanelType
 * and OrderTypeMP setters also run dependent steps. Contract data comes from separate
 * TradingWCFClient calls (symbols, series, expiries with option types, strikes, scrip details,
 * purchase power), each built with CreateRequest and applied in its own completion handler. For
 * Margin Plus, the scrip's parameters are fetched after the scrip details and turned into trigger
 * and limit ranges, and each outcome is reported through evMarginPlusVal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The members of Order that Order.cs, Order.Validation.cs, Order.FieldBehaviour.cs and the
    /// order screens use: the field state, the enable/disable flags, the scrip look-ups, the
    /// Margin Plus ranges and the final request.
    /// </summary>
    public partial class Order : BaseViewModel
    {
        #region Delegates
        /// <summary>
        /// Raised with this Order when an order is ready to send.
        /// </summary>
        public delegate void OrderRequest(Order order);
        public delegate void ConfirmRefreshModeOrd();
        /// <summary>
        /// Carries whether the Margin Plus state is acceptable: false after a failed fetch or an
        /// out-of-range price, true after a completed range calculation or a valid limit price.
        /// </summary>
        public delegate void MarginPlusValidations(bool bVal);
        /// <summary>
        /// Raised when the MCXSXEQ status fetch is over, whether it succeeded or not.
        /// </summary>
        public delegate void FetchSPOSMCXSXEQ();
        #endregion

        #region Fields
        /// <summary>
        /// Text fields start empty rather than null, so calls like strMarketStatus.Length in
        /// FillFinalOrder and TokenNo.Length in ProcessMarginPlusValidations work before any value
        /// is set.
        /// </summary>
        string strOrderSide = string.Empty;
        string strBKOrderSide = string.Empty;
        string strOFSMargin = string.Empty;
        string strExchange = string.Empty;
        string strInstrument = string.Empty;
        string strSymbol = string.Empty;
        string strSeries = string.Empty;
        string strExpDate = string.Empty;
        string strOptionType = string.Empty;
        string strOrderType = string.Empty;
        string strOldOrderType = string.Empty;
        string strOldValidity = string.Empty;
        string strProductType = string.Empty;
        string strOldProductType = string.Empty;
        string strQtyCaption = string.Empty;
        string strDiscQtyCaption = string.Empty;
        string strValidity = string.Empty;
        string strDays = string.Empty;
        string strFillType = string.Empty;
        string strMarketLot = string.Empty;
        string strPriceTick = string.Empty;
        string strTokenNo = string.Empty;
        string strPageSource = string.Empty;
        string strSPOSType = string.Empty;
        string strPOSType = string.Empty;
        string strParticipantID = string.Empty;
        string strAMOID = string.Empty;
        string strExchangeOrderNo = string.Empty;
        string strGatewayOrderNo = string.Empty;
        string strOrderTime = string.Empty;
        string strOrderTypeMP = string.Empty;
        string strOrderMode = string.Empty;
        string strOrderPanelType = string.Empty;
        string strMarketStatus = string.Empty;
        string strADXLTP = string.Empty;
        string strFIIFlag = string.Empty;
        string strMarginFlag = string.Empty;
        string strDynamicDPRIndicator = string.Empty;
        /// <summary>
        /// Time of a GTT order, sent as HH:MM:SS. It starts at midnight until SetDGCXClosingTime or
        /// the user changes it.
        /// </summary>
        string strTimeHH = "00", strTimeMM = "00", strTimeSS = "00";
        double dblOrigPrice = double.NaN;
        double dblTempQty = 0, dblTempPrice = 0;
        double dblPurchasePower = 0, dblTradedQty = 0;
        double dblCapPrice = 0, dblFloorPrice = 0;
        /// <summary>
        /// NaN until a last traded price is known. MarginPlusCalc then falls back to the close
        /// price.
        /// </summary>
        double dblMPLTP = double.NaN;
        int intDecimalLocator = 100;
        int intGTMDays = 0;
        int intIsCutOffAllowed = 0;
        int intMPTradingAllowed = 0;
        decimal decLTP = 0, decSelectedScripClosePrice = 0;
        bool bStkPrED = true;
        /// <summary>
        /// True only while SetScripDetails is applying a scrip reply through PopulateOrderEntry.
        /// </summary>
        bool bScripReply = false;
        /// <summary>
        /// Each EnDis flag backs the enabled state of one field, and all of them start enabled.
        /// </summary>
        bool bOrderSideEnDis = true, bExchEnDis = true, bInstEnDis = true, bSymbolEnDis = true, bSeriesEnDis = true;
        bool bExpDtEnDis = true, bOptionTypeEnDis = true, bOrderTypeEnDis = true, bQtyEnDis = true, bPriceEnDis = true;
        bool bDiscQtyEnDis = true, bTrigPriceEnDis = true, bProdTypeEnDis = true, bValidityEnDis = true, bDaysEnDis = true;
        bool bProtPercEnDis = true, bFillTypeEnDis = true, bTrigPriceEnDisMP = true, bIsValueBasedEnDis = true;
        bool bIsValueBasedOrder = false, bIsPrivateOrder = false, bIsPrivateOrderVisible = false, bIsCOLEnabled = true;
        bool bIsSeriesFieldVisible = true, bIsFillTypeVisible = false, bIsADXInfoVisible = false, bIsOFSMarginVisible = false;
        bool bIsNSEOTSCutOff = false, bIsCutOffVisible = false, bMPSuccessFailure = true;
        /// <summary>
        /// Visibility states kept as text, starting as "Collapsed", for the XAML to bind to.
        /// </summary>
        string strIsDayFieldVisible = "Collapsed", strIsTimeFieldEnabled = "Collapsed", strIsCOLVisible = "Collapsed";
        string strCOLDisclaimer = string.Empty, strMPDisclaimer = string.Empty, strMPIsStackVisible = "Collapsed";
        /// <summary>
        /// Expiry texts keyed by their stored expiry value, filled from the expiry and option type
        /// reply.
        /// </summary>
        Dictionary<string, string> objExpiryDatesList = new Dictionary<string, string>();
        List<string> objExpiryList = new List<string>();
        #endregion

        public Order()
        {
            // Only the side list has fixed values. The other lists start empty rather than null
            // and are filled by the look-ups.
            lstOrderSide = new List<string> { "BUY", "SELL" };
            lstSeries = new List<string>();
            lstStrikePrice = new List<string>();
            lstOptionTypes = new List<string>();
            lstFillType = new List<string>();
        }

        #region Properties
        /// <summary>
        /// SPOT or DERIVATIVES. The panel offers the exchanges that have instruments on it, and
        /// the first one is selected.
        /// </summary>
        public string OrderPanelType
        {
            get { return strOrderPanelType; }
            set
            {
                strOrderPanelType = value;
                // An allowed exchange is kept when InstrumentMaster has the key exchange + "|" +
                // panel, for example "X|SPOT" for an exchange X on the SPOT panel. The order of
                // AllowedExchangeList is preserved.
                ExchangeList = User.AllowedExchangeList.Where(x => User.InstrumentMaster.ContainsKey(x + "|" + strOrderPanelType)).ToList();
            }
        }
        /// <summary>
        /// Setters that do not call RaisePropertyChanged update no binding. The screen sees their
        /// new values only when some other notification or a rebind reads them.
        /// </summary>
        public string OrderMode { get { return strOrderMode; } set { strOrderMode = value; } }
        public int MarketSegID { get { return intMarketSegID; } set { intMarketSegID = value; RaisePropertyChanged("MarketSegID"); } }
        public int MapMktSegID { get { return intMapMktSegID; } set { intMapMktSegID = value; } }
        public int InstrumentID { get { return intInstrumentID; } set { intInstrumentID = value; } }
        /// <summary>
        /// Sent with the request and passed to SetPriceFormatter after a scrip reply. A new Order
        /// starts at 100.
        /// </summary>
        public int DecimalLocator { get { return intDecimalLocator; } set { intDecimalLocator = value; RaisePropertyChanged("DecimalLocator"); } }
        public bool ModifyFlag { get { return bModifyFlag; } set { bModifyFlag = value; } }
        public bool CancelFlag { get; set; }
        public bool IsSpread { get { return bIsSpread; } set { bIsSpread = value; } }
        public string PageSource { get { return strPageSource; } set { strPageSource = value; } }
        public string TokenNo { get { return strTokenNo; } set { strTokenNo = value; RaisePropertyChanged("TokenNo"); } }
        public string MarketLot { get { return strMarketLot; } set { strMarketLot = value; RaisePropertyChanged("MarketLot"); } }
        public string PriceTick { get { return strPriceTick; } set { strPriceTick = value; RaisePropertyChanged("PriceTick"); } }
        public string ParticipantID { get { return strParticipantID; } set { strParticipantID = value; RaisePropertyChanged("ParticipantID"); } }
        public string SPOSType { get { return strSPOSType; } set { strSPOSType = value; } }
        public string POSType { get { return strPOSType; } set { strPOSType = value; } }
        public string FIIFlag { get { return strFIIFlag; } set { strFIIFlag = value; } }
        public string MARGINFLAG { get { return strMarginFlag; } set { strMarginFlag = value; } }
        public string AMOID { get { return strAMOID; } set { strAMOID = value; } }
        public string ExchangeOrderNo { get { return strExchangeOrderNo; } set { strExchangeOrderNo = value; } }
        public string GatewayOrderNo { get { return strGatewayOrderNo; } set { strGatewayOrderNo = value; } }
        public string OrderTime { get { return strOrderTime; } set { strOrderTime = value; } }
        public double OrigQty { get { return dblOrigQty; } set { dblOrigQty = value; } }
        public double OrigDays { get { return dblOrigDays; } set { dblOrigDays = value; } }
        public double TradedQty { get { return dblTradedQty; } set { dblTradedQty = value; } }
        public double CapPrice { get { return dblCapPrice; } set { dblCapPrice = value; } }
        public double FloorPrice { get { return dblFloorPrice; } set { dblFloorPrice = value; } }
        public int IsCutOffAllowed { get { return intIsCutOffAllowed; } set { intIsCutOffAllowed = value; } }
        public int MPTradingAllowed { get { return intMPTradingAllowed; } set { intMPTradingAllowed = value; } }
        public decimal LTP { get { return decLTP; } set { decLTP = value; } }
        public decimal SelectedScripClosePrice { get { return decSelectedScripClosePrice; } set { decSelectedScripClosePrice = value; } }
        public decimal DynamicDPRValue { get { return dDynamicDPRValue; } set { dDynamicDPRValue = value; } }
        public string DynamicDPRIndicator { get { return strDynamicDPRIndicator; } set { strDynamicDPRIndicator = value; } }
        public ScripKey SelectedScripKey { get { return objScripKeyMAX; } set { objScripKeyMAX = value; } }
        public List<ScripKey> lstScriptKey { get { return lstScripKey; } set { lstScripKey = value; } }
        public bool bIsSubmitClicked { get; set; }

        public string Validity
        {
            get { return strValidity; }
            set
            {
                strValidity = value;
                // A null validity falls back to the first listed one. With no list, or an empty
                // one, it stays null.
                if (strValidity == null && lstValidity != null && lstValidity.Count > 0)
                    strValidity = lstValidity[0];
                // OnValidityChg, ShowHideCOL and FillDaysField all run before the notification, so
                // bindings see their results together with the new validity.
                OnValidityChg();
                ShowHideCOL(strValidity);
                FillDaysField();
                RaisePropertyChanged("Validity");
            }
        }
        public List<string> ValidityList { get { return lstValidity; } set { lstValidity = value; RaisePropertyChanged("ValidityList"); } }
        public string Days { get { return strDays; } set { strDays = value; RaisePropertyChanged("Days"); } }
        public int GTMDays { get { return intGTMDays; } set { intGTMDays = value; } }
        public string FillType { get { return strFillType; } set { strFillType = value; RaisePropertyChanged("FillType"); } }
        public List<string> FillTypeList { get { return lstFillType; } set { lstFillType = value; RaisePropertyChanged("FillTypeList"); } }
        public double ProtPerc { get { return dblProtPerc; } set { dblProtPerc = value; RaisePropertyChanged("ProtPerc"); } }
        public string BackGrndColor { get { return strBgrndColor; } set { strBgrndColor = value; RaisePropertyChanged("BackGrndColor"); } }
        public int IncrementLot { get { return intIncrementLot; } set { intIncrementLot = value; RaisePropertyChanged("IncrementLot"); } }
        public double IncrementPriceTick { get { return dblIncrementPriceTick; } set { dblIncrementPriceTick = value; RaisePropertyChanged("IncrementPriceTick"); } }
        public string PriceFormatter { get { return strFormatter; } set { strFormatter = value; RaisePropertyChanged("PriceFormatter"); } }
        public double MaximumPrice { get { return dblMaxPriceValue; } set { dblMaxPriceValue = value; RaisePropertyChanged("MaximumPrice"); } }
        public double MinimumPrice { get { return dblMinPriceValue; } set { dblMinPriceValue = value; RaisePropertyChanged("MinimumPrice"); } }
        public double PurchasePower { get { return dblPurchasePower; } set { dblPurchasePower = value; RaisePropertyChanged("PurchasePower"); } }
        public string ADXLTP { get { return strADXLTP; } set { strADXLTP = value; RaisePropertyChanged("ADXLTP"); } }
        public string TimeHH { get { return strTimeHH; } set { strTimeHH = value; RaisePropertyChanged("TimeHH"); } }
        public string TimeMM { get { return strTimeMM; } set { strTimeMM = value; RaisePropertyChanged("TimeMM"); } }
        public string TimeSS { get { return strTimeSS; } set { strTimeSS = value; RaisePropertyChanged("TimeSS"); } }
        public bool IsValueBasedOrder { get { return bIsValueBasedOrder; } set { bIsValueBasedOrder = value; RaisePropertyChanged("IsValueBasedOrder"); } }
        public bool IsPrivateOrder { get { return bIsPrivateOrder; } set { bIsPrivateOrder = value; RaisePropertyChanged("IsPrivateOrder"); } }
        public bool IsCOLChecked { get { return bIsCOLChecked; } set { bIsCOLChecked = value; RaisePropertyChanged("IsCOLChecked"); } }
        public bool IsNSEOTSCutOff { get { return bIsNSEOTSCutOff; } set { bIsNSEOTSCutOff = value; RaisePropertyChanged("IsNSEOTSCutOff"); } }
        public string COLDisclaimer { get { return strCOLDisclaimer; } set { strCOLDisclaimer = value; RaisePropertyChanged("COLDisclaimer"); } }
        #endregion

        #region Visibility and Enable/Disable
        public bool OrderSideEnDis { get { return bOrderSideEnDis; } set { bOrderSideEnDis = value; RaisePropertyChanged("OrderSideEnDis"); } }
        public bool ExchEnDis { get { return bExchEnDis; } set { bExchEnDis = value; RaisePropertyChanged("ExchEnDis"); } }
        public bool InstEnDis { get { return bInstEnDis; } set { bInstEnDis = value; RaisePropertyChanged("InstEnDis"); } }
        public bool SymbolEnDis { get { return bSymbolEnDis; } set { bSymbolEnDis = value; RaisePropertyChanged("SymbolEnDis"); } }
        public bool SeriesEnDis { get { return bSeriesEnDis; } set { bSeriesEnDis = value; RaisePropertyChanged("SeriesEnDis"); } }
        public bool ExpDtEnDis { get { return bExpDtEnDis; } set { bExpDtEnDis = value; RaisePropertyChanged("ExpDtEnDis"); } }
        public bool StkPriceEnDis { get { return bStkPrED; } set { bStkPrED = value; RaisePropertyChanged("StkPriceEnDis"); } }
        public bool OptionTypeEnDis { get { return bOptionTypeEnDis; } set { bOptionTypeEnDis = value; RaisePropertyChanged("OptionTypeEnDis"); } }
        public bool OrderTypeEnDis { get { return bOrderTypeEnDis; } set { bOrderTypeEnDis = value; RaisePropertyChanged("OrderTypeEnDis"); } }
        public bool QtyEnDis { get { return bQtyEnDis; } set { bQtyEnDis = value; RaisePropertyChanged("QtyEnDis"); } }
        public bool PriceEnDis { get { return bPriceEnDis; } set { bPriceEnDis = value; RaisePropertyChanged("PriceEnDis"); } }
        public bool DiscQtyEnDis { get { return bDiscQtyEnDis; } set { bDiscQtyEnDis = value; RaisePropertyChanged("DiscQtyEnDis"); } }
        public bool TrigPriceEnDis { get { return bTrigPriceEnDis; } set { bTrigPriceEnDis = value; RaisePropertyChanged("TrigPriceEnDis"); } }
        public bool ProdTypeEnDis { get { return bProdTypeEnDis; } set { bProdTypeEnDis = value; RaisePropertyChanged("ProdTypeEnDis"); } }
        public bool ValidityEnDis { get { return bValidityEnDis; } set { bValidityEnDis = value; RaisePropertyChanged("ValidityEnDis"); } }
        public bool DaysEnDis { get { return bDaysEnDis; } set { bDaysEnDis = value; RaisePropertyChanged("DaysEnDis"); } }
        public bool ProtPercEnDis { get { return bProtPercEnDis; } set { bProtPercEnDis = value; RaisePropertyChanged("ProtPercEnDis"); } }
        public bool FillTypeEnDis { get { return bFillTypeEnDis; } set { bFillTypeEnDis = value; RaisePropertyChanged("FillTypeEnDis"); } }
        public bool TrigPriceEnDisMP { get { return bTrigPriceEnDisMP; } set { bTrigPriceEnDisMP = value; RaisePropertyChanged("TrigPriceEnDisMP"); } }
        public bool IsValueBasedEnDis { get { return bIsValueBasedEnDis; } set { bIsValueBasedEnDis = value; RaisePropertyChanged("IsValueBasedEnDis"); } }
        public bool IsCOLEnabled { get { return bIsCOLEnabled; } set { bIsCOLEnabled = value; RaisePropertyChanged("IsCOLEnabled"); } }
        public string IsCOLVisible { get { return strIsCOLVisible; } set { strIsCOLVisible = value; RaisePropertyChanged("IsCOLVisible"); } }
        public bool IsSeriesFieldVisible { get { return bIsSeriesFieldVisible; } set { bIsSeriesFieldVisible = value; RaisePropertyChanged("IsSeriesFieldVisible"); } }
        public string IsDayFieldVisible { get { return strIsDayFieldVisible; } set { strIsDayFieldVisible = value; RaisePropertyChanged("IsDayFieldVisible"); } }
        public string IsTimeFieldEnabled { get { return strIsTimeFieldEnabled; } set { strIsTimeFieldEnabled = value; RaisePropertyChanged("IsTimeFieldEnabled"); } }
        public bool IsFillTypeVisible { get { return bIsFillTypeVisible; } set { bIsFillTypeVisible = value; RaisePropertyChanged("IsFillTypeVisible"); } }
        public bool IsADXInfoVisible { get { return bIsADXInfoVisible; } set { bIsADXInfoVisible = value; RaisePropertyChanged("IsADXInfoVisible"); } }
        public bool IsPrivateOrderVisible { get { return bIsPrivateOrderVisible; } set { bIsPrivateOrderVisible = value; RaisePropertyChanged("IsPrivateOrderVisible"); } }
        public bool IsOFSMarginVisible { get { return bIsOFSMarginVisible; } set { bIsOFSMarginVisible = value; RaisePropertyChanged("IsOFSMarginVisible"); } }
        public bool IsCutOffVisible { get { return bIsCutOffVisible; } set { bIsCutOffVisible = value; RaisePropertyChanged("IsCutOffVisible"); } }
        #endregion

        #region Margin Plus
        public string OrderTypeMP
        {
            get { return strOrderTypeMP; }
            set
            {
                strOrderTypeMP = value;
                // OnOrderTypeMPChange runs on every assignment, including the "SL" and empty
                // values set by SetMPFields.
                OnOrderTypeMPChange();
                RaisePropertyChanged("OrderTypeMP");
            }
        }
        /// <summary>
        /// PriceMP and TriggerPriceMP hold the second leg's limit and trigger prices, and NaN means
        /// not entered.
        /// </summary>
        public double PriceMP { get { return dblPriceMP; } set { dblPriceMP = value; RaisePropertyChanged("PriceMP"); } }
        public double TriggerPriceMP { get { return dblTriggerPriceMP; } set { dblTriggerPriceMP = value; RaisePropertyChanged("TriggerPriceMP"); } }
        public bool MPIsLimitPrEnteredFirst { get { return bIsLimitPrEnteredFirst; } set { bIsLimitPrEnteredFirst = value; } }
        public bool MPSuccessFailure { get { return bMPSuccessFailure; } set { bMPSuccessFailure = value; } }
        public string MPDisclaimer { get { return strMPDisclaimer; } set { strMPDisclaimer = value; RaisePropertyChanged("MPDisclaimer"); } }
        public string MPIsStackVisible { get { return strMPIsStackVisible; } set { strMPIsStackVisible = value; RaisePropertyChanged("MPIsStackVisible"); } }
        public double MPLTP { get { return dblMPLTP; } set { dblMPLTP = value; } }
        /// <summary>
        /// The underscore properties are display strings formatted with strFormatter. Validation
        /// compares the double counterparts.
        /// </summary>
        public string _MPLTP { get { return strMPLTP; } set { strMPLTP = value; RaisePropertyChanged("_MPLTP"); } }
        /// <summary>
        /// The numeric ranges that MarginPlusCalc writes and that both Validate methods compare
        /// against.
        /// </summary>
        public double MPLimitPriceLowRange { get { return dblMPLimitPriceLowRange; } set { dblMPLimitPriceLowRange = value; } }
        public double MPLimitPriceHighRange { get { return dblMPLimitPriceHighRange; } set { dblMPLimitPriceHighRange = value; } }
        public double MPTriggerPriceLowRange { get { return dblMPTriggerPriceLowRange; } set { dblMPTriggerPriceLowRange = value; } }
        public double MPTriggerPriceHighRange { get { return dblMPTriggerPriceHighRange; } set { dblMPTriggerPriceHighRange = value; } }
        public string _MPLimitPriceLowRange { get { return strMPLimitPriceLowRange; } set { strMPLimitPriceLowRange = value; RaisePropertyChanged("_MPLimitPriceLowRange"); } }
        public string _MPLimitPriceHighRange { get { return strMPLimitPriceHighRange; } set { strMPLimitPriceHighRange = value; RaisePropertyChanged("_MPLimitPriceHighRange"); } }
        public string _MPTriggerPriceLowRange { get { return strMPTriggerPriceLowRange; } set { strMPTriggerPriceLowRange = value; RaisePropertyChanged("_MPTriggerPriceLowRange"); } }
        public string _MPTriggerPriceHighRange { get { return strMPTriggerPriceHighRange; } set { strMPTriggerPriceHighRange = value; RaisePropertyChanged("_MPTriggerPriceHighRange"); } }
        #endregion

        #region Order request
        /// <summary>
        /// Validates the order and raises evOrderRequest. For GTT the server time is fetched
        /// first and the reply raises it; a failed validation raises it at once.
        /// </summary>
        public void SendOrderRequest()
        {
            try
            {
                // A GTT order returns here. An exception is logged and falls through to the event,
                // like any other validity.
                CheckSecondaryValidations();
                if (Validity == "GTT")
                    return;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "SendOrderRequest", ex);
            }
            if (evOrderRequest != null)
                evOrderRequest(this);
        }

        /// <summary>
        /// Builds the request the screen sends. Margin Plus orders carry the second leg's type,
        /// price and trigger; DFM and ADX carry a chosen fill type in Validity, and GTW/GTM
        /// carry the day count.
        /// </summary>
        public OrderEntryRequest FillFinalOrder()
        {
            OrderEntryRequest objRequest = new OrderEntryRequest();
            // bMP decides the three swapped fields above and the two Margin Plus prices added at
            // the end.
            bool bMP = ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT;
            objRequest.OrderSide = OrderSide;
            objRequest.Exchange = Exchange;
            objRequest.Instrument = Instrument;
            objRequest.Symbol = Symbol;
            objRequest.Series = Series;
            objRequest.ExpiryDate = ExpiryDate;
            objRequest.StrikePrice = StrikePrice;
            objRequest.OptionType = OptionType;
            objRequest.OrderType = bMP ? OrderTypeMP : OrderType;
            objRequest.OldOrderType = OldOrderType;
            objRequest.OldValidity = OldValidity;
            objRequest.Quantity = Quantity;
            objRequest.Price = bMP ? PriceMP : Price;
            objRequest.DiscQty = DiscQty;
            objRequest.TriggerPrice = bMP ? TriggerPriceMP : TriggerPrice;
            objRequest.ProductType = ProductType;
            objRequest.FillType = FillType;
            // For example, a DFM order with fill type FAK sends Validity "FAK". With any other
            // fill type, or on another exchange, the chosen validity is sent.
            if ((Exchange == "DFM" || Exchange == "ADX") && (FillType == "FOK" || FillType == "FAK" || FillType == "AON"))
                objRequest.Validity = FillType;
            else
                objRequest.Validity = Validity;
            // GTW and GTM send GTMDays as text, so 5 becomes "5". Other validities send the Days
            // field as it is.
            objRequest.Days = (Validity == "GTW" || Validity == "GTM") ? GTMDays.ToString() : Days;
            // Only GTT sends a time, joined as in "23:30:00". Other validities leave TimeField
            // unset.
            if (Validity == "GTT")
                objRequest.TimeField = TimeHH + ":" + TimeMM + ":" + TimeSS;
            objRequest.ProtPerc = ProtPerc;
            objRequest.DecimalLocator = DecimalLocator;
            objRequest.InstrumentID = InstrumentID;
            objRequest.MapMktSegID = MapMktSegID;
            objRequest.MarketSegID = MarketSegID;
            objRequest.MarketLot = MarketLot;
            objRequest.PriceTick = PriceTick;
            objRequest.TokenNo = TokenNo;
            objRequest.AMOID = AMOID;
            objRequest.ExchangeOrderNo = ExchangeOrderNo;
            objRequest.GatewayOrderNo = GatewayOrderNo;
            objRequest.OrderTime = OrderTime;
            objRequest.ParticipantID = ParticipantID;
            // Pre-increment means each call takes the next number, so building the request twice
            // uses two numbers.
            objRequest.ClientOrderNumber = ++intClientOrderNumber;
            // A status cached by FetchMarketStatus is used while it is non-empty. Otherwise the
            // status is read for the segment now.
            objRequest.MarketStatus = strMarketStatus.Length > 0 ? strMarketStatus : TradingMethods.GetMktStatus(MarketSegID);
            objRequest.PageSource = PageSource;
            objRequest.ModifyFlag = ModifyFlag;
            objRequest.CancelFlag = CancelFlag;
            objRequest.OrigQty = OrigQty;
            objRequest.SPOSType = SPOSType;
            objRequest.POSType = POSType;
            objRequest.IsPrivateOrder = IsPrivateOrder;
            // Sent as the text "ON" or "OFF".
            objRequest.COL = IsCOLChecked ? "ON" : "OFF";
            objRequest.IsSpread = IsSpread;
            objRequest.LTP = LTP;
            objRequest.ScripClosePrice = SelectedScripClosePrice;
            objRequest.FIIFlag = FIIFlag;
            objRequest.MARGINFLAG = MARGINFLAG;
            objRequest.IsHoldingPortfolio = IsHoldingPortfolio;
            objRequest.IsNSEOTSCutOff = IsNSEOTSCutOff;
            objRequest.IsCutOffAllowed = IsCutOffAllowed;
            // The index of the chosen margin in the list: "FIXED" is 0 and "VARIABLE" is 1 as
            // FillOFSMargin sets them. It is -1 when the field is hidden, the list is null, or the
            // value is not in the list.
            objRequest.SelMargin = (IsOFSMarginVisible && lstOFSMargin != null) ? lstOFSMargin.IndexOf(OFSMargin) : -1;
            // dblMPBasePrice is the base price MarginPlusCalc last used.
            if (bMP)
            {
                objRequest.MPFirstLegPrice = dblMPFirstLegPrice;
                objRequest.MPBasePrice = dblMPBasePrice;
            }
            return objRequest;
        }

        /// <summary>
        /// In refresh mode the segment's market status is read before the order is confirmed.
        /// </summary>
        public void FetchMarketStatus()
        {
            // Stored in strMarketStatus, which FillFinalOrder prefers over a fresh read.
            strMarketStatus = TradingMethods.GetMktStatus(MarketSegID);
            if (evConfirmOrd != null)
                evConfirmOrd();
        }

        /// <summary>
        /// Segment 15 reads its special pre-open status before the order is placed; the order
        /// goes on whatever the reply.
        /// </summary>
        public void FetchSPOSStatusForMCXSXEQ()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetSPOSStatusForMCXSXEQCompleted += new EventHandler<GetSPOSStatusForMCXSXEQCompletedEventArgs>(client_GetSPOSStatusForMCXSXEQCompleted);
                // The reply arrives in client_GetSPOSStatusForMCXSXEQCompleted, which raises
                // evFetchSPOSForMCXSXEQ.
                objClient.GetSPOSStatusForMCXSXEQAsync(CreateRequest(C_TAG_TOKEN + "=" + TokenNo), User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "FetchSPOSStatusForMCXSXEQ", ex);
                // The event is raised here too, so the waiting order goes on even when the request
                // cannot be started.
                if (evFetchSPOSForMCXSXEQ != null)
                    evFetchSPOSForMCXSXEQ();
            }
        }

        void client_GetSPOSStatusForMCXSXEQCompleted(object sender, GetSPOSStatusForMCXSXEQCompletedEventArgs e)
        {
            try
            {
                // The session is checked only when there is a result. The stored status changes
                // only on a successful reply, so a failure keeps the previous status.
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result.ResponseStatus)
                    MktStatusInfo.MCXSXEQSPOSStatus = e.Result.ResponseString;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "client_GetSPOSStatusForMCXSXEQCompleted", ex);
            }
            // This sits outside the try, so the event is raised after a success, a failure or a
            // logged exception alike.
            if (evFetchSPOSForMCXSXEQ != null)
                evFetchSPOSForMCXSXEQ();
        }
        #endregion

        #region Field setup
        private string SetDefaultProductType()
        {
            // Empty when the segment offers no product types.
            if (lstProductType == null || lstProductType.Count == 0)
                return string.Empty;
            // The preferred type is used only if the current list offers it. Otherwise the first
            // listed type is used.
            if (objOrderPref != null && lstProductType.Contains(objOrderPref.DefaultProductType))
                return objOrderPref.DefaultProductType;
            return lstProductType[0];
        }

        private void SetOrderPreference(string strMktSegId)
        {
            // Preferences are keyed by segment id text. With none for the segment, objOrderPref is
            // null, which SetDefaultProductType checks.
            if (UserTradingPreferences.OrderPreference != null && UserTradingPreferences.OrderPreference.ContainsKey(strMktSegId))
                objOrderPref = UserTradingPreferences.OrderPreference[strMktSegId];
            else
                objOrderPref = null;
        }

        /// <summary>
        /// Segments traded in lots label the quantity "Lot", the others "Qty".
        /// </summary>
        private string ChangeQtyLotLabel(string strMktSegId)
        {
            return TradingMethods.GetMktSegmentsHavingLots().Contains(strMktSegId) ? "Lot" : "Qty";
        }

        private string GetPriceFormatter(int intDecimalLoc)
        {
            return CommonMethods.GetPriceFormatter(intDecimalLoc);
        }

        private void SetPriceFormatter(int intMktSegId, int intDecimalLoc)
        {
            // Unlike GetPriceFormatter, this maps the segment first and stores the result in
            // PriceFormatter for the bindings.
            PriceFormatter = TradingMethods.GetPriceFormatter(intDecimalLoc.ToString(), TradingMethods.GetMappedMarketSegmentId(intMktSegId));
        }

        /// <summary>
        /// NSECDS and BSECDS prices are carried scaled by 10^7 in 32 bits, so their maximum is
        /// int.MaxValue / 10^7; elsewhere it is 99999999.
        /// </summary>
        private void SetMaximumPrice(int intMktSegId)
        {
            // 2147483647 / 10000000 gives 214.7483647.
            if (intMktSegId == 13 || intMktSegId == 38)
                MaximumPrice = 2147483647 / 10000000d;
            else
                MaximumPrice = 99999999;
        }

        /// <summary>
        /// A spread price is a difference between legs and may be negative.
        /// </summary>
        private void SetMinimumPrice()
        {
            MinimumPrice = IsSpread ? -99999.99 : 0;
        }

        public void ResetExchangeList()
        {
            // Replaces the panel-filtered list set by OrderPanelType with lstExchange.
            ExchangeList = lstExchange;
        }

        private void FillOFSMargin()
        {
            // FillFinalOrder sends the index into this list as SelMargin, so the order of the two
            // entries matters.
            OFSMarginList = new List<string> { "FIXED", "VARIABLE" };
        }

        private void SetDGCXClosingTime()
        {
            // GTT defaults to the DGCX session close.
            TimeHH = "23";
            TimeMM = "30";
            TimeSS = "00";
        }

        private void ClearAdxInfoFields(string strFormat)
        {
            // Zero formatted with the price format, so "F2" gives "0.00".
            ADXLTP = 0.ToString(strFormat);
        }

        /// <summary>
        /// Shows the last traded price of the selected scrip in the ADX info and Margin Plus
        /// fields.
        /// </summary>
        private void SetDetailsByTouchlineValues()
        {
            // Without a positive price nothing is shown, and the previous values stay.
            if (LTP <= 0)
                return;
            // The ADX info price is shown only for ADX and DFM.
            if (Exchange == "ADX" || Exchange == "DFM")
                ADXLTP = LTP.ToString(strFormatter);
            // MPLTP is set for every exchange, so MarginPlusCalc can use it as its base.
            MPLTP = Convert.ToDouble(LTP);
            _MPLTP = MPLTP.ToString(strFormatter);
        }

        private void ShowHideMPDisclaimer(bool bShow)
        {
            // Passing true leaves the current text, and only hiding clears it.
            if (!bShow)
                MPDisclaimer = string.Empty;
        }

        /// <summary>
        /// Margin Plus adds the second leg fields (an SL order by default) below the form.
        /// </summary>
        private void SetMPFields(bool bShow)
        {
            if (bShow)
            {
                // NaN leaves the limit price empty, which ValidateLimitPrMarginPlus accepts.
                PriceMP = double.NaN;
                // Set through the property, so OnOrderTypeMPChange runs for the default type.
                OrderTypeMP = "SL";
                // The ticket height grows by the Margin Plus difference here and returns to the
                // fixed height when the fields are hidden.
                dblOEHeight = dblOEFixedHeight + dblOEHeightDiffMP;
            }
            else
            {
                OrderTypeMP = string.Empty;
                dblOEHeight = dblOEFixedHeight;
            }
        }

        public void SendMultiTouchLineRequest(List<ScripKey> lstScrips, int intOperationType)
        {
            // A null or empty list sends nothing.
            if (lstScrips != null && lstScrips.Count > 0)
            {
                MultiTouchLineRequest objMultiTouchRequest = new MultiTouchLineRequest();
                objMultiTouchRequest.OperationType = intOperationType;
                objMultiTouchRequest.ScripList = lstScrips;
                Messenger.Default.Send(objMultiTouchRequest);
            }
        }

        /// <summary>
        /// Operation 2 unsubscribes the selected scrip's touchline.
        /// </summary>
        public void UnRegisterMWResponse()
        {
            SendMultiTouchLineRequest(new List<ScripKey> { SelectedScripKey }, 2);
        }
        #endregion

        #region Scrip look-ups
        /// <summary>
        /// Tag numbers written before "=" in the extra pairs passed to CreateRequest.
        /// </summary>
        const string C_TAG_TOKEN = "7", C_TAG_SERIES = "32", C_TAG_EXPIRY = "33", C_TAG_STRIKE = "34", C_TAG_OPTTYPE = "35";

        /// <summary>
        /// field=value pairs joined by '|': template, segment, instrument and symbol, then the
        /// given pairs.
        /// </summary>
        private string CreateRequest(params string[] arrFields)
        {
            // The ticket's current Symbol supplies the symbol value.
            return CreateRequest(Symbol, arrFields);
        }

        private string CreateRequest(string strSymbol, params string[] arrFields)
        {
            StringBuilder sbRequest = new StringBuilder();
            // Each fixed pair is the MessageFields tag cast to int, then "=", then the value, with
            // "|" before every pair after the first.
            sbRequest.Append(((int)MessageFields.Filler) + "=" + User.SITemplateId);
            sbRequest.Append("|" + ((int)MessageFields.MktSegId) + "=" + MarketSegID);
            sbRequest.Append("|" + ((int)MessageFields.Instrument) + "=" + Instrument);
            sbRequest.Append("|" + ((int)MessageFields.Symbol) + "=" + strSymbol);
            // Extra pairs are appended as given and in order, so each must already be tag=value
            // text, as the C_TAG_ constants build them.
            foreach (string strField in arrFields)
                sbRequest.Append("|" + strField);
            return sbRequest.ToString();
        }

        /// <summary>
        /// In isolated storage mode the segment's scrips come from the stored segment file.
        /// </summary>
        public void LoadScrips(string strMktSegId)
        {
            // Read from isolated storage under the name "<segment id>-Segment.txt". ExpiryKey
            // searches this list.
            ScripList = ISManager<List<string>>.RetrieveScripList(strMktSegId + "-Segment.txt");
        }

        public void GetScripSymbols(string strText)
        {
            // A new client is created per call, so each completion handler belongs to exactly one
            // request.
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(client_LoadScripSymbolsCompleted);
            objClient.LoadScripSymbolsAsync(CreateRequest(strText), User.OCToken, User.OCTransactionId);
        }

        void client_LoadScripSymbolsCompleted(object sender, LoadScripSymbolsCompletedEventArgs e)
        {
            // The raw event args go to GetSymbolsCompleted with no session or error check here.
            if (GetSymbolsCompleted != null)
                GetSymbolsCompleted(this, e);
        }

        private void BindSeriesList()
        {
            TradingWCFClient objClient = new TradingWCFClient();
            // No extra pairs are added, so the request holds the fixed pairs with the ticket's
            // Symbol. The reply is a '#'-separated series list.
            objClient.LoadScripSeriesCompleted += new EventHandler<LoadScripSeriesCompletedEventArgs>(client_LoadScripSeriesCompleted);
            objClient.LoadScripSeriesAsync(CreateRequest(), User.OCToken, User.OCTransactionId);
        }

        void client_LoadScripSeriesCompleted(object sender, LoadScripSeriesCompletedEventArgs e)
        {
            try
            {
                // The session check runs before the status is read.
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    // SplitList drops blank entries of the '#'-separated reply.
                    SeriesList = SplitList(e.Result.ResponseString);
                    // A series the list holds is kept without its setter, which would reset the
                    // order type and validity; the symbol's scrip is looked up for it.
                    if (SeriesList.Contains(Series))
                        GetScripDetailsForEquities();
                    else
                        Series = SeriesList.Count > 0 ? SeriesList[0] : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "client_LoadScripSeriesCompleted", ex);
            }
        }

        /// <summary>
        /// The reply holds the expiry dates and the option types, each '#'-separated, the two
        /// lists joined by '$'.
        /// </summary>
        private void BindFuturesNOptionsFields()
        {
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripExpDateNOptionTypeCompleted += new EventHandler<LoadScripExpDateNOptionTypeCompletedEventArgs>(client_LoadScripExpDateNOptionTypeCompleted);
            // No extra pairs are added, so only the fixed pairs are sent, with the current Symbol.
            objClient.LoadScripExpDateNOptionTypeAsync(CreateRequest(), User.OCToken, User.OCTransactionId);
        }

        void client_LoadScripExpDateNOptionTypeCompleted(object sender, LoadScripExpDateNOptionTypeCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    // For example, "A#B$CE#PE" gives expiries A and B and option types CE and PE.
                    // With no '$' the option type list is empty. Repeated expiry texts are removed
                    // before they become keys.
                    string[] arrLists = e.Result.ResponseString.Split('$');
                    // Keyed by the stored expiry, as the look-ups match the scrip rows.
                    ExpiryDatesList = SplitList(arrLists[0]).Distinct().ToDictionary(x => ExpiryKey(x), x => x);
                    ExpiryList = ExpiryDatesList.Values.ToList();
                    // OptionTypeList's setter selects its first entry and looks it up: a chosen type
                    // the list holds is kept without the setter.
                    List<string> lstOptTypes = arrLists.Length > 1 ? SplitList(arrLists[1]) : new List<string>();
                    if (lstOptTypes.Contains(OptionType))
                    {
                        lstOptionTypes = lstOptTypes;
                        RaisePropertyChanged("OptionTypeList");
                    }
                    else
                        OptionTypeList = lstOptTypes;
                    // The chosen expiry is kept if it is still listed, otherwise the first one is
                    // taken, otherwise empty.
                    ExpiryDate = ExpiryList.Contains(ExpiryDate) ? ExpiryDate : ExpiryList.Count > 0 ? ExpiryList[0] : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "client_LoadScripExpDateNOptionTypeCompleted", ex);
            }
        }

        /// <summary>
        /// The stored expiry (seconds, the 5th field of the scrip rows) whose text is the given
        /// one; the text itself when no stored row has it.
        /// </summary>
        public string ExpiryKey(string strExpiry)
        {
            // The first row whose expiry text matches wins. With no ScripList the text comes back
            // unchanged.
            return (ScripList ?? new List<string>()).Select(x => ScripRow.Field(x.Split('|'), ScripRow.Expiry))
                .FirstOrDefault(x => ScripRow.ExpiryText(x) == strExpiry) ?? strExpiry;
        }

        private void BindStrikePrice()
        {
            // Without an expiry no strike request is sent.
            if (ExpiryDate.Trim() == string.Empty)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripStrikePriceCompleted += new EventHandler<LoadScripStrikePriceCompletedEventArgs>(client_LoadScripStrikePriceCompleted);
            objClient.LoadScripStrikePriceAsync(CreateRequest(C_TAG_EXPIRY + "=" + ExpiryDate), User.OCToken, User.OCTransactionId);
        }

        void client_LoadScripStrikePriceCompleted(object sender, LoadScripStrikePriceCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    StrikePriceList = SplitList(e.Result.ResponseString);
                    // Same rule as the expiry: keep a listed strike, otherwise take the first,
                    // otherwise empty.
                    StrikePrice = StrikePriceList.Contains(StrikePrice) ? StrikePrice : StrikePriceList.Count > 0 ? StrikePriceList[0] : string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "client_LoadScripStrikePriceCompleted", ex);
            }
        }

        private void GetScripDetailsForEquities()
        {
            // Without a symbol no request is sent.
            if (Symbol.Trim() == string.Empty)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            // On a failed call the result is passed as null along with the error. All four scrip
            // detail look-ups reply through SetScripDetails this way.
            objClient.LoadScripDetailsForEQCompleted += new EventHandler<LoadScripDetailsForEQCompletedEventArgs>((s, e) => SetScripDetails(e.Error == null ? e.Result : null, e.Error));
            objClient.LoadScripDetailsForEQAsync(CreateRequest(C_TAG_SERIES + "=" + Series), User.OCToken, User.OCTransactionId);
        }

        private void GetScripDetailsForFutures()
        {
            if (ExpiryDate.Trim() == string.Empty)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripDetailsForFuturesCompleted += new EventHandler<LoadScripDetailsForFuturesCompletedEventArgs>((s, e) => SetScripDetails(e.Error == null ? e.Result : null, e.Error));
            objClient.LoadScripDetailsForFuturesAsync(CreateRequest(C_TAG_EXPIRY + "=" + ExpiryDate), User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// An option scrip is known once expiry, strike and option type are all chosen.
        /// </summary>
        private void GetScripDetailsForOptions()
        {
            if (ExpiryDate.Trim() == string.Empty || string.IsNullOrEmpty(StrikePrice) || string.IsNullOrEmpty(OptionType))
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripDetailsForOptionsCompleted += new EventHandler<LoadScripDetailsForOptionsCompletedEventArgs>((s, e) => SetScripDetails(e.Error == null ? e.Result : null, e.Error));
            objClient.LoadScripDetailsForOptionsAsync(CreateRequest(C_TAG_EXPIRY + "=" + ExpiryDate, C_TAG_STRIKE + "=" + StrikePrice, C_TAG_OPTTYPE + "=" + OptionType), User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// Spot, auction and commodity scrips are known from the symbol alone.
        /// </summary>
        private void GetScripDetails()
        {
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripDetailsForSPOTCompleted += new EventHandler<LoadScripDetailsForSPOTCompletedEventArgs>((s, e) => SetScripDetails(e.Error == null ? e.Result : null, e.Error));
            objClient.LoadScripDetailsForSPOTAsync(CreateRequest(), User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// The reply has the tag|value pairs of PopulateOrderEntry, '$'-separated. It names the
        /// ticket's own contract: a setter given the value it holds starts no look-up, and a modify
        /// ticket stays a modify.
        /// </summary>
        private void SetScripDetails(WebGenericResponse objResponse, Exception objError)
        {
            try
            {
                CommonMethods.ValidateSession(objResponse);
                // A failed call or a negative status leaves the ticket unchanged.
                if (objError != null || !objResponse.ResponseStatus)
                    return;
                bool bModify = ModifyFlag;
                bScripReply = true;
                bool bPopulated = PopulateOrderEntry(objResponse.ResponseString);
                bScripReply = false;
                ModifyFlag = bModify;
                // When PopulateOrderEntry does not apply the reply, the formatter and Margin Plus
                // steps are skipped.
                if (!bPopulated)
                    return;
                // Uses the segment and locator as population left them.
                SetPriceFormatter(MarketSegID, DecimalLocator);
                // Parameters are fetched only after the scrip details, because the request needs
                // its TokenNo.
                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                    ProcessMarginPlusValidations();
            }
            catch (Exception ex)
            {
                // A failure while applying the reply is shown to the user as an OrderEntry error
                // as well as logged.
                AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL90"]);
                LogManager.WriteErrorLog("Order.cs", "SetScripDetails", ex);
            }
        }

        private static List<string> SplitList(string strList)
        {
            // For example, "A# #B#" gives A and B. Entries are not trimmed, so " B" would be kept
            // as written.
            return strList.Split('#').Where(x => x.Trim() != string.Empty).ToList();
        }

        public void GetPurchasePowerForQauntityByPrice()
        {
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.GetPurchasePowerForOECompleted += new EventHandler<GetPurchasePowerForOECompletedEventArgs>(client_GetPurchasePowerForOECompleted);
            // The reply is a single number.
            objClient.GetPurchasePowerForOEAsync(CreateRequest(), User.OCTransactionId);
        }

        void client_GetPurchasePowerForOECompleted(object sender, GetPurchasePowerForOECompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                // A failed call leaves PurchasePower as it was. A non-numeric reply does the same
                // and is logged.
                if (e.Error == null && e.Result.ResponseStatus)
                    PurchasePower = Convert.ToDouble(e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "client_GetPurchasePowerForOECompleted", ex);
            }
        }
        #endregion

        #region Margin Plus
        /// <summary>
        /// Fetches the scrip's Margin Plus parameters. The reply is '|'-separated: trading
        /// permission, DPR high, DPR low, last traded price, close price, limit-to-trigger
        /// percentage, trigger-to-limit percentage, DPR flag and DPR range percentage.
        /// </summary>
        private void ProcessMarginPlusValidations()
        {
            // No token means no scrip yet, so there is no request and no event.
            if (TokenNo.Length == 0)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.FetchMarginPlusParamsCompleted += new EventHandler<FetchMarginPlusParamsCompletedEventArgs>(client_FetchMarginPlusParamsCompleted);
            objClient.FetchMarginPlusParamsAsync(CreateRequest(C_TAG_TOKEN + "=" + TokenNo), User.OCTransactionId);
        }

        void client_FetchMarginPlusParamsCompleted(object sender, FetchMarginPlusParamsCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                // MPSuccessFailure also gates MarginPlusCalc, so a failed fetch stops later range
                // updates.
                MPSuccessFailure = e.Error == null && e.Result.ResponseStatus;
                if (MPSuccessFailure)
                {
                    // Fields are read by position. A shorter or non-numeric reply throws, is
                    // logged, and counts as a failure.
                    string[] arrParams = e.Result.ResponseString.Split('|');
                    MPTradingAllowed = Convert.ToInt32(arrParams[0]);
                    dblMPHighPr = Convert.ToDouble(arrParams[1]);
                    dblMPLowPr = Convert.ToDouble(arrParams[2]);
                    MPLTP = Convert.ToDouble(arrParams[3]);
                    dblMPClosePrice = Convert.ToDouble(arrParams[4]);
                    dblMPLimitTrigPerc = Convert.ToDouble(arrParams[5]);
                    dblMPTrigLimitPerc = Convert.ToDouble(arrParams[6]);
                    dblMPDPRFlag = Convert.ToDouble(arrParams[7]);
                    dblMPDPRRangePerc = Convert.ToDouble(arrParams[8]);
                    // The display copy of the price is updated before the ranges are worked out.
                    _MPLTP = MPLTP.ToString(strFormatter);
                    // MarginPlusCalc raises evMarginPlusVal(true), so the success path returns
                    // before the failure handling below.
                    MarginPlusCalc();
                    return;
                }
            }
            catch (Exception ex)
            {
                MPSuccessFailure = false;
                LogManager.WriteErrorLog("Order.cs", "client_FetchMarginPlusParamsCompleted", ex);
            }
            // Reached on a negative reply, a failed call or a parse error.
            AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL220"]);
            if (evMarginPlusVal != null)
                evMarginPlusVal(false);
        }

        /// <summary>
        /// Works out the second leg's ranges from the last traded price (or the close). A BUY
        /// places a SELL stop below the market: trigger from price less the trigger percentage
        /// up to the price, limit from the trigger less the limit percentage up to the trigger.
        /// A SELL mirrors it above. With the DPR flag set the ranges stay inside the DPR band.
        /// </summary>
        public void MarginPlusCalc()
        {
            // Nothing is computed and no event is raised unless the product is Margin Plus and the
            // last fetch succeeded.
            if (ProductType != Constants.C_S_PRODUCTTYPE_MP_TEXT || !MPSuccessFailure)
                return;
            // The base is the last traded price when it is positive, otherwise the close. With
            // MPLTP NaN and a close of 200, the base is 200.
            double dblBase = (!double.IsNaN(MPLTP) && MPLTP > 0) ? MPLTP : dblMPClosePrice;
            dblMPBasePrice = dblBase;
            // Worked BUY example: base 100, trigger percentage 2, limit percentage 1 and no
            // trigger entered give a trigger range of 98 to 100. From trigger 100, the limit range
            // is 99 to 100. A SELL gives 100 to 102 and 100 to 101.
            double dblTrigRange = dblBase * dblMPTrigLimitPerc / 100;
            // An entered trigger moves the limit range. With no trigger, the base stands in.
            double dblTrig = double.IsNaN(TriggerPriceMP) ? dblBase : TriggerPriceMP;
            double dblLimitRange = dblTrig * dblMPLimitTrigPerc / 100;
            // Any side other than "BUY" takes the SELL branch.
            if (OrderSide == "BUY")
            {
                MPTriggerPriceLowRange = dblBase - dblTrigRange;
                MPTriggerPriceHighRange = dblBase;
                MPLimitPriceLowRange = dblTrig - dblLimitRange;
                MPLimitPriceHighRange = dblTrig;
            }
            else
            {
                MPTriggerPriceLowRange = dblBase;
                MPTriggerPriceHighRange = dblBase + dblTrigRange;
                MPLimitPriceLowRange = dblTrig;
                MPLimitPriceHighRange = dblTrig + dblLimitRange;
            }
            // With a DPR low of 99.5, the BUY trigger range above becomes 99.5 to 100.
            if (dblMPDPRFlag == 1)
            {
                MPTriggerPriceLowRange = Math.Max(MPTriggerPriceLowRange, dblMPLowPr);
                MPTriggerPriceHighRange = Math.Min(MPTriggerPriceHighRange, dblMPHighPr);
                MPLimitPriceLowRange = Math.Max(MPLimitPriceLowRange, dblMPLowPr);
                MPLimitPriceHighRange = Math.Min(MPLimitPriceHighRange, dblMPHighPr);
            }
            // The display strings are updated only after any clamping.
            _MPTriggerPriceLowRange = MPTriggerPriceLowRange.ToString(strFormatter);
            _MPTriggerPriceHighRange = MPTriggerPriceHighRange.ToString(strFormatter);
            _MPLimitPriceLowRange = MPLimitPriceLowRange.ToString(strFormatter);
            _MPLimitPriceHighRange = MPLimitPriceHighRange.ToString(strFormatter);
            // Only a completed calculation reports true.
            if (evMarginPlusVal != null)
                evMarginPlusVal(true);
        }

        /// <summary>
        /// A Margin Plus limit price (0 = market) must lie in the limit range.
        /// </summary>
        public void ValidateLimitPrMarginPlus()
        {
            // RemoveAllErrors clears the errors of every field, not only PriceMP.
            RemoveAllErrors();
            // With a limit range of 99 to 100, 99.5 passes and 98 fails. An empty (NaN) price also
            // passes.
            bool bValid = double.IsNaN(PriceMP) || PriceMP == 0 || (PriceMP >= MPLimitPriceLowRange && PriceMP <= MPLimitPriceHighRange);
            if (!bValid)
                AddError("PriceMP", ConfigManager.dMsgMaster["NNSL216"]);
            // The event reports the result whether it is valid or not.
            if (evMarginPlusVal != null)
                evMarginPlusVal(bValid);
        }

        /// <summary>
        /// A Margin Plus trigger must lie in the trigger range; a valid one moves the limit
        /// range with it.
        /// </summary>
        public void ValidateTrigPrMarginPlus()
        {
            RemoveAllErrors();
            // An empty trigger is not range-checked and goes on to MarginPlusCalc, which uses the
            // base price.
            if (!double.IsNaN(TriggerPriceMP) && (TriggerPriceMP < MPTriggerPriceLowRange || TriggerPriceMP > MPTriggerPriceHighRange))
            {
                // On an out-of-range trigger the ranges are left as they were.
                AddError("TriggerPriceMP", ConfigManager.dMsgMaster["NNSL217"]);
                if (evMarginPlusVal != null)
                    evMarginPlusVal(false);
            }
            else
                MarginPlusCalc();
        }
        #endregion
    }
}
