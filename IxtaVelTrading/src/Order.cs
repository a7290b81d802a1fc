/*
 * Holds the order-entry form state as a view model whose setters cascade into one another.
 * Assigning ExchangeList picks the first exchange, which loads the instrument list from
 * User.InstrumentMaster; the first instrument then sets the market segment IDs, reloads the order
 * type, product type, validity and fill type lists, and clears the numeric fields. Symbol, Series,
 * ExpiryDate, StrikePrice and OptionType route to scrip detail lookups chosen by instrument and
 * market segment, and bScripReply makes them return early when a reply repeats the current value.
 * Many selection setters replace null with the first list entry, usually by re-entering
 * themselves. Price, TriggerPrice and ProductType together keep the Margin Plus state: which price
 * came first, the disclaimer text and Margin Plus field visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.Common;
using C1.Silverlight;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public partial class Order : BaseViewModel
    {
        #region NEW_UI
        private List<string> objScripLst;
        /// <summary>
        /// Supplies the fallback side for both OrderSide and BKOrderSide when either is set to
        /// null, so it must hold at least one entry before that happens.
        /// </summary>
        private List<string> lstOrderSide;
        private List<string> lstOFSMargin;
        private List<string> lstExchange;
        private List<string> lstInstrument;
        private List<string> lstSeries;
        private List<string> lstStrikePrice;
        /// <summary>
        /// Holds the selected strike as text, matching the string items of StrikePriceList.
        /// </summary>
        private string dblStrikePrice;
        private List<string> lstOptionTypes;
        private List<string> lstOrderType;
        /// <summary>
        /// Quantity, price, disclosed quantity and trigger price use double.NaN to mean not
        /// entered; the Instrument setter resets all four to NaN.
        /// </summary>
        private double dblQty;
        private double dblPrice;
        private double dblDiscQty;
        private double dblTriggerPrice;
        private List<string> lstProductType;
        private List<string> lstValidity;
        private List<string> lstDays;
        /// <summary>
        /// Reset to NaN directly by the Instrument setter, without raising a change notification.
        /// </summary>
        private double dblProtPerc;

        Dictionary<string, List<string>> dcInstruments;
        Dictionary<string, string> dcSpotProductKeyValue;
        Dictionary<string, string> dcDerivativeProductKeyValue;
        int intInstrumentID;
        int intMapMktSegID;
        int intMarketSegID;
        int intClientOrderNumber = 0;
        bool bModifyFlag = false;
        double dblMaxPriceValue, dblMinPriceValue;
        string strFormatter = string.Empty;
        int intIncrementLot;
        double dblIncrementPriceTick;
        string strBgrndColor;
        string strSecurityDesc;
        double dblOrigQty = 0.0;
        double dblOrigDays = 0.0;
        List<string> lstFillType;
        bool bIsCOLChecked = false;
        string strAssetToken = null;
        decimal decUnderLyingLTP = 0;
        List<ScripKey> lstUnderLyingScripList;
        #endregion
        #region OTHER properties        
        string strFIILimit = string.Empty;
        string strNRILimit = string.Empty;
        List<string> lstHH;
        List<string> lstMM;
        List<string> lstSS;
        double dblOrderValue = 0.0;
        decimal dDynamicDPRValue = 0;
        #endregion

        double dblOEHeight;
        const double dblOEFixedHeight = 170.0;
        const double dblOEHeightDiffMP = 100.0;
        #region Properties Used by Margin Plus

        double dblMPFirstLegPrice = 0;
        double dblMPCount = 0.0, dblMPHighPr = 0.0, dblMPLowPr = 0.0, dblMPDecLoc = 0.0;
        double dblMPLimitTrigPerc = 0.0, dblMPTrigLimitPerc = 0.0, dblMPDPRFlag = 0.0, dblMPDPRRangePerc = 0.0;
        string strMPLTP = "";
        double dblPriceMP = 0;
        double dblTriggerPriceMP = 0;
        double dblMPClosePrice = 0;
        double dblMPPriceTick = 0;
        double dblMPBasePrice = 0;
        double dblMPSetPrice = 0;
        double dblMPVirtualHighPr = 0, dblMPVirtualLowPr = 0, dblMPActualHighPr = 0, dblMPActualLowPr = 0;
        // These fields are used to show the Trigger Price and Limit Price Ranges.
        double dblMPTriggerPriceLowRange = 0.0, dblMPTriggerPriceHighRange = 0.0, dblMPLimitPriceLowRange = 0.0, dblMPLimitPriceHighRange = 0.0;
        string strMPTriggerPriceLowRange = "", strMPTriggerPriceHighRange = "", strMPLimitPriceLowRange = "", strMPLimitPriceHighRange = "";
        bool bIsLimitPrEnteredFirst = false;
        string strMPPrecision;

        #endregion

        #region Fields
        /// <summary>
        /// Stores OrderPreference object.
        /// </summary>
        OrderPreferences objOrderPref = null;

        List<ScripKey> lstScripKey = null;
        Scrip scrpMAX = null;
        ScripKey objScripKeyMAX = null;
        double dblMaximumStopLoss = 0.0;
        double dblMinimumStopLoss = 0.0;
        string strMarginBalTxt = "Req Margin:";
        int intMarginBalVal = 0;
        int intCollateral, intNetColateral;
        int intAvailableLimit;
        decimal decMarginPrice, decPositionPrice;
        int intMaxOrderValue, intMaxCollateralUtilPercentage;
        double dblMarginValue;
        #endregion

        #region Public Properties

        public bool IsHoldingPortfolio { get; set; }

        #endregion Public Properties
        #region MP Fields
        bool bIsSpread = false;
        #endregion MP Fields

        #region Events

        /// <summary>
        /// Occurs when Order Request is raised.
        /// </summary>
        public event OrderRequest evOrderRequest;
        public event ConfirmRefreshModeOrd evConfirmOrd;
        public event MarginPlusValidations evMarginPlusVal;
        public event FetchSPOSMCXSXEQ evFetchSPOSForMCXSXEQ;

        public event EventHandler<LoadScripSymbolsCompletedEventArgs> GetSymbolsCompleted;

        /// <summary>
        /// Gets or sets the scrip list.
        /// </summary>
        /// <value>The scrip list.</value>
        public List<string> ScripList
        {
            get
            {
                return objScripLst;
            }
            set
            {
                // No change notification is raised here, so bound views do not see a new scrip
                // list until something else refreshes them.
                objScripLst = value;
            }
        }
        /// <summary>
        /// Gets or sets the order preferences.
        /// </summary>
        /// <value>The order pref.</value>
        public OrderPreferences OrderPref
        {
            get { return objOrderPref; }
            set { objOrderPref = value; }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the order sides.
        /// </summary>
        /// <value>The order side list.</value>
        /// <remarks>
        /// BUY/SELL.
        /// </remarks>
        public List<string> OrderSideList
        {
            get
            {
                return lstOrderSide;
            }
            set
            {
                // Only the list is replaced and announced; unlike several other list setters, no
                // side is selected from it.
                lstOrderSide = value;
                RaisePropertyChanged("OrderSideList");
            }
        }
        /// <summary>
        /// Gets or sets the order side.
        /// </summary>
        /// <value>The order side.</value>
        /// <remarks>
        /// BUY/SELL.
        /// </remarks>
        public string OrderSide
        {
            get
            {
                return strOrderSide;
            }
            set
            {
                // Auction instruments fix the side whatever value is passed: AUCBI always becomes
                // SELL and AUCSO always BUY. Instrument is read here, so it must already be
                // non-null.
                if (Instrument.Length > 0 && Instrument == "AUCBI")
                    value = "SELL";
                else if (Instrument.Length > 0 && Instrument == "AUCSO")
                    value = "BUY";
                strOrderSide = value;
                // A null side re-enters this setter with the first entry of lstOrderSide; the
                // outer call then continues, so the refresh calls below run in both passes.
                if (OrderSide == null)
                    OrderSide = lstOrderSide[0];

                // The colour and the touchline-derived details depend on the side, so they are
                // refreshed after the side is stored and before listeners are notified.
                SetBuySellColor();
                SetDetailsByTouchlineValues();
                RaisePropertyChanged("OrderSide");
            }
        }
        /// <summary>
        /// Gets or sets the OFSM argin list.
        /// </summary>
        /// <value>The OFSM argin list.</value>
        public List<string> OFSMarginList
        {
            get
            {
                return lstOFSMargin;
            }
            set
            {
                lstOFSMargin = value;
                // Selecting the first entry needs a non-empty list, and it runs the OFSMargin
                // setter before OFSMarginList itself is announced.
                OFSMargin = lstOFSMargin[0];
                RaisePropertyChanged("OFSMarginList");

            }
        }
        /// <summary>
        /// Gets or sets the OFSM argin.
        /// </summary>
        /// <value>The OFSM argin.</value>
        public string OFSMargin
        {
            get
            {
                return strOFSMargin;
            }
            set
            {
                strOFSMargin = value;
                if (OFSMargin == null)
                    OFSMargin = lstOFSMargin[0];
                RaisePropertyChanged("OFSMargin");
            }
        }

        public string BKOrderSide
        {

            get
            {
                return strBKOrderSide;
            }
            set
            {
                strBKOrderSide = value;
                // Unlike OrderSide, this fallback writes the field directly, so it does not
                // re-enter the setter, and no change notification is raised at all.
                if (strBKOrderSide == null)
                    strBKOrderSide = lstOrderSide[0];
            }
        }
        /// <summary>
        /// Gets or sets the exchange.
        /// </summary>
        /// <value>The exchange.</value>
        public string Exchange
        {
            get
            {
                return strExchange;
            }
            set
            {
                strExchange = value;
                if (this.Exchange == null)
                    this.Exchange = lstExchange[0];

                // The instrument list is keyed by exchange and panel type joined with a pipe, e.g.
                // exchange DFM on panel SPOT looks up DFM|SPOT. Assigning InstrumentList selects
                // its first instrument, which recomputes segment IDs and reloads the order lists,
                // so all of that finishes before Exchange is announced.
                InstrumentList = User.InstrumentMaster[strExchange + "|" + this.OrderPanelType];
                FillOFSMargin();
                // Field visibility is switched only on the SPOT panel; on other panels the
                // previous visibility flags are left as they were.
                if (OrderPanelType == "SPOT")
                {
                    // Exchanges other than DFM and ADX show the series field, hide the ADX info,
                    // day field and fill type, and clear FillType.
                    if (this.Exchange != "DFM" && Exchange != "ADX")
                    {
                        IsADXInfoVisible = false;
                        this.IsSeriesFieldVisible = true;
                        this.IsDayFieldVisible = "Collapsed";
                        this.IsFillTypeVisible = false;
                        this.FillType = string.Empty;
                    }
                    else
                    {
                        // DFM and ADX use days and a fill type in place of a series. FillType
                        // defaults to the first entry of FillTypeList, which the instrument
                        // cascade above has just loaded from User.FillTypeMaster, so that master
                        // entry must be non-empty.
                        this.IsADXInfoVisible = true;
                        this.IsSeriesFieldVisible = false;
                        this.IsDayFieldVisible = "Visible";
                        this.IsFillTypeVisible = true;
                        this.FillType = this.FillTypeList[0];
                        if (Exchange == "DFM" || Exchange == "ADX")
                            IsPrivateOrderVisible = true;
                        else
                            IsPrivateOrderVisible = false;
                    }
                }
                RaisePropertyChanged("Exchange");
            }
        }
        /// <summary>
        /// Gets or sets the exchange list.
        /// </summary>
        /// <value>The exchange list.</value>
        public List<string> ExchangeList
        {
            get { return lstExchange; }
            set
            {
                lstExchange = value;
                // Selecting the first exchange starts the whole exchange, instrument and
                // order-list cascade, so the list must be non-empty.
                Exchange = lstExchange[0];
                RaisePropertyChanged("ExchangeList");
            }
        }
        /// <summary>
        /// Gets or sets the instrument.
        /// </summary>
        /// <value>The instrument.</value>
        public string Instrument
        {
            get
            {
                return strInstrument;
            }
            set
            {
                strInstrument = value;
                if (Instrument == null)
                    Instrument = lstInstrument[0];
                // Fields are re-enabled before the new segment's settings are applied;
                // EnableDisableFields later narrows them for the chosen instrument.
                EnableAllFields();

                // The segment ID from the exchange and instrument pair feeds the mapped segment
                // ID, so these are computed in this order and before any of the master lookups and
                // formatters below that use MarketSegID.
                MarketSegID = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, Instrument));
                MapMktSegID = TradingMethods.GetMappedMarketSegmentId(MarketSegID);
                InstrumentID = TradingMethods.GetInstrumentId(strInstrument);

                // Price is cleared first and TriggerPrice last, so the TriggerPrice setter sees a
                // NaN price and MPIsLimitPrEnteredFirst always ends as false after an instrument
                // change.
                Price = double.NaN;
                Quantity = double.NaN;
                DiscQty = double.NaN;
                TriggerPrice = double.NaN;
                dblProtPerc = double.NaN;

                // Each master dictionary is indexed by the segment ID string from
                // TradingMethods.GetMarketSegmentID. Assigning OrderTypeList selects its first
                // order type and runs OnOrderTypeChg before the segment's order preferences are
                // applied.
                OrderTypeList = User.OrderTypeMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)];
                SetOrderPreference(Convert.ToString(MarketSegID));
                // Assigning ProductTypeList selects the result of SetDefaultProductType, which can
                // switch the Margin Plus fields on or off.
                ProductTypeList = User.ProductTypeMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)];
                ValidityList = User.ValidityMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)];
                // Only DFM and ADX have fill types; on any other exchange an empty list is
                // assigned.
                if (this.Exchange == "DFM" || Exchange == "ADX")
                    this.FillTypeList = User.FillTypeMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)];
                else
                    this.FillTypeList = new List<string>();
                // Both captions pass through the culture-specific lookup in their setters, so the
                // disclosed caption is the translated form of the prefixed text.
                QtyCaption = ChangeQtyLotLabel(TradingMethods.GetMarketSegmentID(Exchange, Instrument));
                DiscQtyCaption = "Disc " + ChangeQtyLotLabel(TradingMethods.GetMarketSegmentID(Exchange, Instrument));
                // The formatter and both price limits use the MarketSegID just computed, and the
                // maximum is set before the minimum.
                SetPriceFormatter(MarketSegID, DecimalLocator);
                SetMaximumPrice(MarketSegID);
                SetMinimumPrice();
                // The order is cleared only after the lists, preferences and price limits for the
                // new instrument are in place.
                ClearOrder();
                //if in isolatedstorage mode then load scrip
                if (IxtaVel.Common.ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                    LoadScrips(System.Convert.ToString(MarketSegID));
                EnableDisableFields();
                //bind COL
                ShowHideCOL("");
                ShowHideOFSMargin();

                RaisePropertyChanged("Instrument");
            }
        }
        /// <summary>
        /// Gets or sets the instrument list.
        /// </summary>
        /// <value>The instrument list.</value>
        public List<string> InstrumentList
        {
            get { return lstInstrument; }
            set
            {
                lstInstrument = value;
                Instrument = lstInstrument[0];
                RaisePropertyChanged("InstrumentList");
            }
        }
        public string Symbol
        {
            get
            {
                return strSymbol;
            }
            set
            {
                // While a scrip reply is applied, repeating the current symbol returns early so
                // the lookups do not fire again; the value is upper-cased for the comparison
                // because the symbol is stored upper-cased. ToUpper is called on the value, so it
                // must be non-null.
                if (bScripReply && value.ToUpper() == strSymbol)
                    return;
                strSymbol = value.ToUpper();
                // A blank symbol is stored and announced but triggers no lookup and no Margin Plus
                // processing.
                if(strSymbol.Trim() != string.Empty)
                {
                    // EQUITIES binds the series list; segments 9 and 10 other than FUTCOM, segment
                    // 5 instruments starting with AUC, and COMDTY fetch scrip details directly;
                    // everything else goes through the futures and options fields. For example
                    // MarketSegID 10 with FUTCOM falls through to BindFuturesNOptionsFields.
                    if (Instrument == "EQUITIES")
                        BindSeriesList();
                    else if (((MarketSegID == 10 || MarketSegID == 9) && Instrument != "FUTCOM") || (MarketSegID == 5 && Instrument.StartsWith("AUC")) || Instrument == "COMDTY")
                    {
                        GetScripDetails();
                    }
                    else
                        BindFuturesNOptionsFields();
                    // With Margin Plus selected, a new symbol reruns its validations and rebuilds
                    // the disclaimer for the current side, the same steps the ProductType setter
                    // takes.
                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                    {
                        ProcessMarginPlusValidations();
                        MPIsStackVisible = "Visible";
                        ShowHideMPDisclaimer(true);
                        if (OrderSide == "BUY")
                            MPDisclaimer = "Margin Plus first leg order is RL Market Buy Order & Second leg Order is Sell SL limit/Market order";
                        else
                            MPDisclaimer = "Margin Plus first leg order is RL Market Sell Order & Second leg Order is Buy SL limit/Market order";
                        SetMPFields(true);
                    }
                }
                RaisePropertyChanged("Symbol");
            }
        }
        public string SecurityDesc
        {
            get
            {
                return strSecurityDesc;
            }
            set
            {
                strSecurityDesc = value;
            }
        }
        /// <summary>
        /// Gets or sets the series list.
        /// </summary>
        /// <value>The series list.</value>
        public List<string> SeriesList
        {
            get
            {
                return lstSeries;
            }
            set
            {
                lstSeries = value;
                // Only the list is announced; the Series setter picks the first entry when it is
                // given null.
                RaisePropertyChanged("SeriesList");
            }
        }
        /// <summary>
        /// Gets or sets the series.
        /// </summary>
        /// <value>The series.</value>
        public string Series
        {
            get
            {
                return strSeries;
            }
            set
            {
                // Repeating the current series during a scrip reply returns early so the equity
                // lookup is not repeated.
                if (bScripReply && value == strSeries)
                    return;
                strSeries = value;
                // The fallback applies only when SeriesList has entries; otherwise Series stays
                // null and OnSeriesChg still runs.
                if (Series == null && SeriesList.Count > 0)
                    Series = SeriesList[0];
                OnSeriesChg();
                // Equity details are fetched only while InstrumentID is 0. On DFM and ADX no
                // series is required, so the fetch always happens there; on other exchanges it
                // needs a non-blank series.
                if (InstrumentID == 0 && ((Exchange != "ADX" && Exchange != "DFM") ? (strSeries != null && strSeries.Trim() != string.Empty) : true))
                    GetScripDetailsForEquities();
                RaisePropertyChanged("Series");
            }
        }

        public Dictionary<string, string> ExpiryDatesList
        {
            get
            {
                return objExpiryDatesList;
            }
            set
            {
                // No change notification is raised when the expiry dictionary is replaced.
                objExpiryDatesList = value;
            }
        }
        /// <summary>
        /// Gets or sets the expiry list.
        /// </summary>
        /// <value>The expiry list.</value>
        public List<string> ExpiryList
        {
            get
            {
                return objExpiryList;
            }
            set
            {
                objExpiryList = value;
                RaisePropertyChanged("ExpiryList");
            }
        }
        /// <summary>
        /// Gets or sets the expiry date.
        /// </summary>
        /// <value>The expiry date.</value>
        public string ExpiryDate
        {
            get
            {
                return strExpDate;
            }
            set
            {
                if (bScripReply && value == strExpDate)
                    return;
                strExpDate = value;
                // This fallback writes the field directly, so the first expiry is used without
                // re-entering the setter; it still runs the lookups below.
                if (strExpDate == null && ExpiryList.Count > 0)
                    strExpDate = ExpiryList.ElementAt(0);
                // Futures fetch their scrip details from the expiry alone; other instruments bind
                // strike prices only when bStkPrED is set.
                if (!Instrument.StartsWith("OPT") && Instrument.StartsWith("FUT"))
                    GetScripDetailsForFutures();
                else if (bStkPrED)
                    BindStrikePrice();

                // The days field is refilled after every expiry change, whichever branch ran.
                FillDaysField();
                RaisePropertyChanged("ExpiryDate");
            }
        }
        /// <summary>
        /// Gets or sets the strike pr list.
        /// </summary>
        /// <value>The strike pr list.</value>
        public List<string> StrikePriceList
        {
            get
            {
                return lstStrikePrice;
            }
            set
            {
                lstStrikePrice = value;
                RaisePropertyChanged("StrikePriceList");
            }
        }
        /// <summary>
        /// Gets or sets the strike price.
        /// </summary>
        /// <value>The strike price.</value>
        public string StrikePrice
        {
            get
            {
                return dblStrikePrice;
            }
            set
            {
                // Repeating the current strike during a scrip reply returns early so the option
                // lookup is not repeated.
                if (bScripReply && value == dblStrikePrice)
                    return;
                dblStrikePrice = value;
                // The fallback re-enters this setter with the first strike only when
                // StrikePriceList has entries.
                if (StrikePrice == null && StrikePriceList.Count > 0)
                    StrikePrice = StrikePriceList[0];
                // Only OPTSTK, OPTIDX and OPTCUR look up details when the strike changes; an
                // OptionType change calls the same lookup.
                if (Instrument == "OPTSTK" || Instrument == "OPTIDX" || Instrument == "OPTCUR")
                {
                    GetScripDetailsForOptions();

                }
                RaisePropertyChanged("StrikePrice");
            }
        }
        /// <summary>
        /// Gets or sets the option types.
        /// </summary>
        /// <value>The option type list.</value>
        public List<string> OptionTypeList
        {
            get
            {
                return lstOptionTypes;
            }
            set
            {
                lstOptionTypes = value;
                // An empty list sets OptionType to an empty string, which the OptionType setter
                // treats as no selection and so skips the lookup.
                if (lstOptionTypes.Count > 0)
                    OptionType = lstOptionTypes[0];
                else
                    OptionType = string.Empty;
                RaisePropertyChanged("OptionTypeList");
            }
        }
        /// <summary>
        /// Gets or sets the option type.
        /// </summary>
        /// <value>The option type.</value>
        public string OptionType
        {
            get
            {
                return strOptionType;
            }
            set
            {
                if (bScripReply && value == strOptionType)
                    return;
                strOptionType = value;
                if (OptionType == null && OptionTypeList.Count > 0)
                    OptionType = OptionTypeList[0];
                // A blank option type is stored and announced without fetching option details.
                if (strOptionType.Trim() != string.Empty)
                    GetScripDetailsForOptions();
                RaisePropertyChanged("OptionType");
            }
        }
        #endregion
        #region Spot
        /// <summary>
        /// Gets or sets the type of the order.
        /// </summary>
        /// <value>The type of the order.</value>
        public string OrderType
        {
            get
            {
                return strOrderType;
            }
            set
            {
                strOrderType = value;
                // OrderTypeList returns lstOrderType, so the fallback takes the first entry of the
                // same list it just checked for entries.
                if (OrderType == null && OrderTypeList.Count > 0)
                    OrderType = lstOrderType[0];
                // OnOrderTypeChg runs on every assignment, including both passes of a null
                // fallback.
                OnOrderTypeChg();
                RaisePropertyChanged("OrderType");
            }
        }

        public string OldOrderType
        {
            get
            {
                return strOldOrderType;
            }
            set
            {
                strOldOrderType = value;
            }
        }
        public string OldValidity
        {
            get
            {
                return strOldValidity;
            }
            set
            {
                strOldValidity = value;
            }
        }
        /// <summary>
        /// Gets or sets the order type list.
        /// </summary>
        /// <value>The order type list.</value>
        public List<string> OrderTypeList
        {
            get
            {
                return lstOrderType;
            }
            set
            {
                lstOrderType = value;
                // Selecting the first order type needs a non-empty list and runs OnOrderTypeChg
                // before the list itself is announced.
                OrderType = lstOrderType[0];
                RaisePropertyChanged("OrderTypeList");
            }
        }
        /// <summary>
        /// Gets or sets the Qty.
        /// </summary>
        /// <value>The Qty.</value>
        public double Quantity
        {
            get { return dblQty; }
            set
            {
                dblQty = value;
                // The disclosed quantity is recalculated from each new quantity, including the NaN
                // set when the instrument changes.
                SetDiscQty();
                RaisePropertyChanged("Quantity");
            }
        }

        public string QtyCaption
        {
            get
            {
                return strQtyCaption;
            }
            set
            {
                // The stored caption is the culture-specific value for the text passed in, so
                // reading it back can differ from what was assigned.
                strQtyCaption = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("QtyCaption");
            }
        }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        /// <value>The price.</value>
        public double Price
        {
            get { return dblPrice; }
            set
            {
                dblPrice = value;
                // Records which Margin Plus price came first. Entering a price of 101.5 while
                // TriggerPrice is still NaN sets the flag true; entering it after a trigger of 100
                // sets it false.
                if (double.IsNaN(TriggerPrice))
                    MPIsLimitPrEnteredFirst = true;
                else
                    MPIsLimitPrEnteredFirst = false;
                RaisePropertyChanged("Price");

            }
        }
        public double OrigPrice
        {
            get
            {
                return dblOrigPrice;
            }
            set
            {
                dblOrigPrice = value;
                RaisePropertyChanged("OrigPrice");
            }
        }
        /// <summary>
        /// The display name gives data-annotation-aware views the label Order Value for this
        /// property.
        /// </summary>
        [DisplayAttribute(Name = "Order Value")]
        public double OrderValue
        {
            get
            {
                return dblOrderValue;
            }
            set
            {
                dblOrderValue = value;
                RaisePropertyChanged("OrderValue");
            }
        }
        /// <summary>
        /// Gets or sets the disc quantity.
        /// </summary>
        /// <value>The disc quantity.</value>
        public double DiscQty
        {
            get { return dblDiscQty; }
            set
            {
                dblDiscQty = value;
                RaisePropertyChanged("DiscQty");
            }
        }
        public string DiscQtyCaption
        {
            get
            {
                return strDiscQtyCaption;
            }
            set
            {
                strDiscQtyCaption = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("DiscQtyCaption");
            }
        }
        /// <summary>
        /// Gets or sets the trigger price.
        /// </summary>
        /// <value>The trigger price.</value>
        public double TriggerPrice
        {
            get { return dblTriggerPrice; }
            set
            {
                dblTriggerPrice = value;
                // Mirrors the Price setter: a trigger of 100 entered while Price is NaN sets the
                // flag false, and a trigger entered after a price sets it true.
                if (double.IsNaN(Price))
                    MPIsLimitPrEnteredFirst = false;
                else
                    MPIsLimitPrEnteredFirst = true;
                RaisePropertyChanged("TriggerPrice");
            }
        }

        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        /// <value>The product type.</value>
        public string ProductType
        {
            get
            {
                return strProductType;
            }
            set
            {
                // The previous type is kept so that leaving Margin Plus can be detected below.
                strOldProductType = strProductType;
                strProductType = value;
                // A null type re-enters this setter with the default product type from
                // SetDefaultProductType.
                if (ProductType == null)
                    ProductType = SetDefaultProductType();
                if (ProductType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    // Validations need a symbol, so they are skipped while the symbol is blank;
                    // the Margin Plus stack, disclaimer and fields are still shown.
                    if (!string.IsNullOrEmpty(Symbol.Trim()))
                    {
                        ProcessMarginPlusValidations();
                    }
                    MPIsStackVisible = "Visible";
                    ShowHideMPDisclaimer(true);
                    if (OrderSide == "BUY")
                        MPDisclaimer = "Margin Plus first leg order is RL Market Buy Order & Second leg Order is Sell SL limit/Market order";
                    else
                        MPDisclaimer = "Margin Plus first leg order is RL Market Sell Order & Second leg Order is Buy SL limit/Market order";

                    SetMPFields(true);

                }
                else
                {
                    // The Margin Plus controls are hidden only on a switch away from Margin Plus;
                    // changing between two other product types leaves that state as it was.
                    if (strOldProductType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_MP_TEXT)
                    {
                        MPIsStackVisible = "Collapsed";
                        ShowHideMPDisclaimer(false);
                        SetMPFields(false);
                    }


                }

                RaisePropertyChanged("ProductType");
            }
        }
        /// <summary>
        /// Gets or sets the product type list.
        /// </summary>
        /// <value>The product type list.</value>
        public List<string> ProductTypeList
        {
            get
            {
                return lstProductType;
            }
            set
            {
                lstProductType = value;
                // Unlike the other list setters, the selection is not the first entry but whatever
                // SetDefaultProductType returns.
                ProductType = SetDefaultProductType();
                RaisePropertyChanged("ProductTypeList");
            }
        }
        #endregion Spot
    }
}
