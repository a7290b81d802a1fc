/*
 * Carries the state of one order ticket: instrument identity, side, price, quantity, a
 * market-depth snapshot, segment and margin data, and flags for modify, cancel, spread and SOR
 * routing. Most members are plain storage, and the logic sits in the two populating constructors.
 * The first copies identity, lot, tick, token and limit fields from a filled Scrip. The second
 * builds a minimal Scrip from loose arguments and then runs the same steps. Both parse string
 * quotes with Convert, take the price from the opposite side of the book, zero negative prices
 * except for one spread kind, and look up a market protection percentage by mapped segment.
 */
using System;

namespace IxtaVel.Trading
{
    public class OrderEntryRequest
    {

        private string strOrderSide = string.Empty;
        private string strExchange = string.Empty;
        private string strInstrument = string.Empty;
        private string strSymbol = string.Empty;
        private string strSeries = string.Empty;
        private string strExpDate = string.Empty;
        /// <summary>
        /// Stays null, unlike the empty-initialised string fields, until set; the populating
        /// constructors store an empty string for EQUITIES and the scrip's strike otherwise.
        /// </summary>
        private string dblStrikePrice;
        private string strOptionType = string.Empty;
        private string strOrderType = string.Empty;
        private double dblPrice;
        private double dblDiscQty;
        private double dblTriggerPrice;
        private string strProductType = string.Empty;
        private string strValidity = string.Empty;
        private string strDays = string.Empty;
        private double dblProtPerc;
        /// <summary>
        /// The populating constructors reapply this same 100 whenever the scrip's locator string is
        /// empty.
        /// </summary>
        private int intDecimalLocator = 100;
        private int intInstrumentID;
        private int intMapMktSegID;
        private int intMarketSegID;
        private string strMarketLot = string.Empty;
        private string strPriceTick = string.Empty;
        private string strTokenNo = string.Empty;
        private string strAMOID = string.Empty;
        private string strExchangeOrderNo = string.Empty;
        private string strGatewayOrderNo = string.Empty;
        private string strOrderTime = string.Empty;
        private string strParticipantID = string.Empty;
        private int intClientOrderNumber;
        private string strMarketStatus = string.Empty;
        private string strPageSource = string.Empty;        
        private bool bModifyFlag;
        private bool bCancelFlag;
        private string strOrderStatus = string.Empty;
        private double strOrigQty;
        private double dblMPBasePrice;
        private string strMPExpiryValue = string.Empty;
        private string strMPStrikePriceValue = string.Empty;
        private string strMPMFFlag = string.Empty;
        private string strSPOSType = string.Empty;
        private string strPOSType = string.Empty;
        private string strTimeField = string.Empty;
        private string strFillType = string.Empty; /*FILL_OR_KILL/ALL_OR_NONE*/
        private bool blIsPrivate = false;
        /// <summary>
        /// Nothing in this class writes the Old* fields; callers set them through their properties.
        /// </summary>
        private string strOldPrivateValue = string.Empty;
        private string strOldOrderType = string.Empty;
        private string strOldValiditiy = string.Empty;
        private string strCOL = string.Empty;
        private double dblQty;
        private double dblMPFirstLegPrice;
        private string strFIILimit = string.Empty;
        private string strNRILimit = string.Empty;
        private string strFIIFlag = string.Empty;
        private string strMarginFlag = string.Empty;
        /// <summary>
        /// The populating constructors assign this from sorID on every run, even when _isSOR is
        /// false.
        /// </summary>
        private int _SORID = 0;

        #region PublicProperties
        public string OrderSide
        {
            get { return strOrderSide; }
            set { strOrderSide = value; }

        }

        public string Exchange
        {
            get { return strExchange; }
            set { strExchange = value; }

        }

        public string Instrument
        {
            get { return strInstrument; }
            set { strInstrument = value; }

        }

        public string Symbol
        {
            get { return strSymbol; }
            set { strSymbol = value; }

        }

        public string Series
        {
            get { return strSeries; }
            set { strSeries = value; }

        }

        public string ExpiryDate
        {
            get { return strExpDate; }
            set { strExpDate = value; }

        }

        public string StrikePrice
        {
            get { return dblStrikePrice; }
            set { dblStrikePrice = value; }

        }

        public string OptionType
        {
            get { return strOptionType; }
            set { strOptionType = value; }

        }

        public string OrderType
        {
            get { return strOrderType; }
            set { strOrderType = value; }

        }
        /// <summary>
        /// returns OldOrderType
        /// </summary>
        public string OldOrderType
        {
            get { return strOldOrderType; }
            set { strOldOrderType = value; }

        }

        public string OldValidity
        {
            get { return strOldValiditiy; }
            set { strOldValiditiy = value; }

        }
        public string COL
        {
            get { return strCOL; }
            set { strCOL = value; }

        }
        public double Price
        {
            get { return dblPrice; }
            set { dblPrice = value; }

        }

        public double Quantity
        {
            get { return dblQty; }
            set { dblQty = value; }

        }
        public double DiscQty
        {
            get { return dblDiscQty; }
            set { dblDiscQty = value; }

        }

        public double TriggerPrice
        {
            get { return dblTriggerPrice; }
            set { dblTriggerPrice = value; }

        }

        public string ProductType
        {
            get { return strProductType; }
            set { strProductType = value; }

        }

        public string Validity
        {
            get { return strValidity; }
            set { strValidity = value; }

        }

        public string FillType
        {
            get { return strFillType; }
            set { strFillType = value; }

        }

        public bool IsPrivateOrder
        {
            get { return blIsPrivate; }
            set { blIsPrivate = value; }

        }
        public string OldPrivateValue
        {
            get { return strOldPrivateValue; }
            set { strOldPrivateValue = value; }

        }

        public string Days
        {
            get { return strDays; }
            set { strDays = value; }

        }
        /// <summary>
        /// Market Protection Percentage
        /// </summary>
        public double ProtPerc
        {
            // Starts at 0. The populating constructors leave it at 0 for a listed segment that has
            // no dictionary entry and store NaN for every other segment, so test it with
            // double.IsNaN rather than ==.
            get { return dblProtPerc; }
            set { dblProtPerc = value; }

        }
        public int DecimalLocator
        {
            get { return intDecimalLocator; }
            set { intDecimalLocator = value; }

        }
        /// <summary>
        /// property used to store selected scrip instrument ID
        /// </summary>

        public int InstrumentID
        {
            get { return intInstrumentID; }
            set { intInstrumentID = value; }

        }
        /// <summary>
        /// property used to store selected scrip Market Segment ID
        /// </summary>

        public int MapMktSegID
        {
            get { return intMapMktSegID; }
            set { intMapMktSegID = value; }

        }
        /// <summary>
        /// property used to store selected scrip Market Segment ID
        /// </summary>

        public int MarketSegID
        {
            get { return intMarketSegID; }
            set { intMarketSegID = value; }

        }

        public string MarketLot
        {
            get { return strMarketLot; }
            set { strMarketLot = value; }

        }

        public string PriceTick
        {
            get { return strPriceTick; }
            set { strPriceTick = value; }

        }

        public string TokenNo
        {
            get { return strTokenNo; }
            set { strTokenNo = value; }

        }

        public string AMOID
        {
            get { return strAMOID; }
            set { strAMOID = value; }

        }

        public string ExchangeOrderNo
        {
            get { return strExchangeOrderNo; }
            set { strExchangeOrderNo = value; }

        }

        public string GatewayOrderNo
        {
            get { return strGatewayOrderNo; }
            set { strGatewayOrderNo = value; }

        }

        public string OrderTime
        {
            get { return strOrderTime; }
            set { strOrderTime = value; }

        }

        public bool ModifyFlag
        {
            // Both populating constructors assign false here explicitly; CancelFlag is left at its
            // default.
            get { return bModifyFlag; }
            set { bModifyFlag = value; }

        }

        public bool CancelFlag
        {
            get { return bCancelFlag; }
            set { bCancelFlag = value; }

        }

        public string ParticipantID
        {
            get { return strParticipantID; }
            set { strParticipantID = value; }

        }

        public int ClientOrderNumber
        {
            get { return intClientOrderNumber; }
            set { intClientOrderNumber = value; }

        }

        public string MarketStatus
        {
            get { return strMarketStatus; }
            set { strMarketStatus = value; }

        }

        public string PageSource
        {
            get { return strPageSource; }
            set { strPageSource = value; }

        }

        public string OrderStatus
        {
            get { return strOrderStatus; }
            set { strOrderStatus = value; }

        }

        public double OrigQty
        {
            get { return strOrigQty; }
            set { strOrigQty = value; }

        }

        public double MPBasePrice
        {
            get { return dblMPBasePrice; }
            set { dblMPBasePrice = value; }

        }

        public string MPExpiryValue
        {
            get { return strMPExpiryValue; }
            set { strMPExpiryValue = value; }

        }

        public string MPStrikePriceValue
        {
            get { return strMPStrikePriceValue; }
            set { strMPStrikePriceValue = value; }

        }

        public string MPMFFlag
        {
            get { return strMPMFFlag; }
            set { strMPMFFlag = value; }

        }

        public string SPOSType
        {
            get { return strSPOSType; }
            set { strSPOSType = value; }

        }

        public string POSType
        {
            get { return strPOSType; }
            set { strPOSType = value; }

        }

        /// <summary>
        /// The backing field is declared further down with an empty default; only the first
        /// populating constructor overwrites it, from RecommendationRef.
        /// </summary>
        public string RecommendationReference
        {
            get { return strRecoReference; }
            set { strRecoReference = value; }

        }

        public decimal UnderlyingLTP { get; set; }
        /// <summary>
        /// DefaultValue(1) on this and the three ratio properties below is only metadata for
        /// designers and serializers. The auto-properties still start at 0, and no constructor here
        /// sets them, so a denominator read before assignment is 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int PriceNumerator
        {
            get;
            set;
        }

        [System.ComponentModel.DefaultValue(1)]
        public int PriceDenominator
        {
            get;
            set;
        }

        [System.ComponentModel.DefaultValue(1)]
        public int GenNumerator
        {
            get;
            set;
        }

        [System.ComponentModel.DefaultValue(1)]
        public int GenDenominator
        {
            get;
            set;
        }

        /// <summary>
        /// Ask Quantity 
        /// </summary>
        public double SelectedScripSellQuantity { get; set; }
        /// <summary>
        /// Bid Quantity
        /// </summary>
        public double SelectedScripBuyQuantity { get; set; }
        /// <summary>
        /// Last Trade Price
        /// </summary>
        public decimal LTP { get; set; }
        public double MPFirstLegPrice
        {
            get { return dblMPFirstLegPrice; }
            set { dblMPFirstLegPrice = value; }
        }
        /// <summary>
        /// Public auto-properties with no check tying them together, so once they are set from
        /// outside, DualLUT can hold a value while isSOR is false.
        /// </summary>
        public bool isSOR { set; get; }
        public string DualLUT { set; get; }

        public int SORID
        {
            set { _SORID = value; }
            get { return _SORID; }
        }
        private bool bIsSpread = false;
        /// <summary>
        /// Set true by the constructors when the scrip's Spread string is "1" or "2"; they never
        /// reset it, and any other Spread value, null included, leaves the default false.
        /// </summary>
        public bool IsSpread
        {
            get { return bIsSpread; }
            set { bIsSpread = value; }
        }

        /// <summary>
        /// These limit and flag strings are copied as they are from the scrip in both constructors,
        /// with no parsing or defaulting, so the empty initial value is replaced by whatever the
        /// scrip holds.
        /// </summary>
        public string FIILimit
        {
            get { return strFIILimit; }
            set { strFIILimit = value; }
        }


        public string FIIFlag
        {
            get { return strFIIFlag; }
            set { strFIIFlag = value; }
        }

        public string MARGINFLAG
        {
            get { return strMarginFlag; }
            set { strMarginFlag = value; }
        }



        public string NRILimit
        {
            get { return strNRILimit; }
            set { strNRILimit = value; }
        }
        /// <summary>
        /// ScripLock Close Price
        /// </summary>
        public decimal ScripClosePrice { get; set; }

        #region "DataReader" Properties
        /// <summary>
        /// TimeField of "DataReader" Object
        /// </summary>
        public string TimeField
        {
            get { return strTimeField; }
            set { strTimeField = value; }
        }
        /// <summary>
        /// RecoSLPrice field of "DataReader" Object
        /// </summary>
        public double RecoSLPrice { get; set; }
        /// <summary>
        /// IsHolding field of "DataReader" Object
        /// </summary>
        public bool IsHoldingPortfolio { get; set; }
        /// <summary>
        /// Holds selected margin
        /// </summary>
        public int SelMargin { 
            // Reads -1 until set; the backing field and its initializer sit just below the region.
            get{ return iSelMargin; } 
            set
            {
                this.iSelMargin = value;
            }
        }
        #endregion
        private int iSelMargin = -1;
        /// <summary>
        /// This public field is also the storage behind the IsCutOffAllowed property, so a write
        /// through either one is seen by both.
        /// </summary>
        public int iIsCutOffAllowed = 0;
        /// <summary>
        /// Is NSE OTS CutOff
        /// </summary>
        private bool bIsNSEOTSCutOff = false;
        public bool IsNSEOTSCutOff
        {
            get { return bIsNSEOTSCutOff; }
            set { bIsNSEOTSCutOff = value; }
        }

        public int IsCutOffAllowed
        {
            get { return iIsCutOffAllowed; }
            set { iIsCutOffAllowed = value; }
        }
        private string strRecoReference = string.Empty;


        #endregion

        #region ParameterizeConstructor
        /// <summary>
        /// Leaves every field at its initializer: DecimalLocator is 100, SelMargin is -1 and
        /// ProtPerc is 0, and the strings are empty except StrikePrice and DualLUT, which are null.
        /// </summary>
        public OrderEntryRequest() { }

        /// <summary>
        /// Fills the ticket from a populated Scrip and a market-depth snapshot passed as strings.
        /// Every string argument must be non-null because its Length is read. An empty string means
        /// the value is absent and leaves its target at the default, while non-empty text must
        /// parse under the current culture or Convert throws FormatException. SelectedScrip and its
        /// ScripDet are dereferenced, so neither may be null.
        /// </summary>
        public OrderEntryRequest(Scrip SelectedScrip, string orderSide, string SelectedScripBuyPrice, string SelectedScripSellPrice, string SelectedScripBuyQty, string SelectedScripSellQty, string SelectedScripLTP, string SelectedScripClosePrice, bool _isSOR = false, string _DualLUT = "", int sorID = 0,string RecommendationRef="")
        {

            strOrderSide = orderSide;
            this.bModifyFlag = false;
            // DualLUT is stored only together with a true _isSOR; when SOR is off, the _DualLUT
            // argument is ignored and the property stays null.
            if (_isSOR)
            {
                this.isSOR = _isSOR;
                this.DualLUT = _DualLUT;
            }
            this.strExchange = SelectedScrip.ExchangeName;
            this.strInstrument = SelectedScrip.InstrumentName;
            this.strSymbol = SelectedScrip.Symbol;
            this.strSeries = SelectedScrip.Series;
            // Exact, case-sensitive match: only the instrument name "EQUITIES" blanks expiry,
            // strike and option type; any other name, lower-case variants included, copies them
            // from the scrip.
            if (this.strInstrument == "EQUITIES")
            {
                this.strExpDate = string.Empty;
                this.dblStrikePrice = string.Empty;
                this.strOptionType = string.Empty;
            }
            else
            {
                this.strExpDate = SelectedScrip.ExpiryDate;
                this.dblStrikePrice = SelectedScrip.StrikePrice;
                this.strOptionType = SelectedScrip.OptionType;
            }

            if (this.Quantity <= 0)
            {

                this.Quantity = Convert.ToDouble(SelectedScrip.MarketLot);
            }

            // A BUY is priced at the sell-side quote and any other side at the buy-side quote; a
            // missing quote on the chosen side gives 0 even when the other side has one. Example:
            // BUY with sell "101.5" and buy "101" gives 101.5; SELL with sell "101.5" and buy ""
            // gives 0.
            if (SelectedScripSellPrice.Length > 0 || SelectedScripBuyPrice.Length > 0)
            {
                // The side test is exact, so "Buy" or "buy" fall through to the buy-side quote.
                if (orderSide == "BUY")
                    this.dblPrice = SelectedScripSellPrice.Length > 0 ? Convert.ToDouble(SelectedScripSellPrice) : 0;
                else
                {
                    this.dblPrice = SelectedScripBuyPrice.Length > 0 ? Convert.ToDouble(SelectedScripBuyPrice) : 0;
                }
            }
            else
                this.dblPrice = 0;

            // LTP and the two depth quantities below are overwritten only when their strings are
            // non-empty; otherwise they stay at 0.
            if (SelectedScripLTP.Length > 0)
            {
                this.LTP = Convert.ToDecimal(SelectedScripLTP);
            }

            if (SelectedScripBuyQty.Length > 0)
            {
                this.SelectedScripBuyQuantity = Convert.ToDouble(SelectedScripBuyQty);
            }

            if (SelectedScripSellQty.Length > 0)
            {
                this.SelectedScripSellQuantity = Convert.ToDouble(SelectedScripSellQty);
            }

            // Runs after the price has been chosen, so it also catches a negative quote. A
            // negative price survives only when Spread is "1". Example: -2.5 with Spread "2"
            // becomes 0, while with Spread "1" it stays -2.5. The IsSpread test below also accepts
            // "2", so a "2" spread is flagged as a spread but still has its negative price zeroed.
            if (this.dblPrice < 0 && SelectedScrip.Spread != "1") this.dblPrice = 0;// Check for Spread
            // The scrip's DecimalLocator must be non-null because its Length is read, and
            // non-numeric text makes Convert.ToInt32 throw.
            if (SelectedScrip.DecimalLocator.Length > 0)
                this.intDecimalLocator = Convert.ToInt32(SelectedScrip.DecimalLocator);
            else
                this.intDecimalLocator = 100;
            // ScripClosePrice stays 0 when no close price is given.
            if (SelectedScripClosePrice.Length > 0)
                ScripClosePrice = Convert.ToDecimal(SelectedScripClosePrice);
            // Segment IDs and the token come from ScripDet, the same ScripKey type that
            // MultiTouchLineRequest lists, while lot and tick are kept as the scrip's strings
            // without parsing.
            this.intMapMktSegID = SelectedScrip.ScripDet.MapMktSegId;
            this.intMarketSegID = SelectedScrip.ScripDet.MktSegId;
            this.strMarketLot = SelectedScrip.MarketLot;
            this.strPriceTick = SelectedScrip.PriceTick;
            this.strTokenNo = SelectedScrip.ScripDet.Token;
            this.strSPOSType = SelectedScrip.SPOS;
            this.strPOSType = SelectedScrip.POS;
            if (SelectedScrip.Spread == "1" || SelectedScrip.Spread == "2")
                this.IsSpread = true;
            this.SORID = sorID;
            this.FIILimit = SelectedScrip.FIILimit;
            this.NRILimit = SelectedScrip.NRILimit;
            this.FIIFlag = SelectedScrip.FIIFlag;
            this.MARGINFLAG = SelectedScrip.MARGINFLAG;

            // Only map IDs 16, 512 and 4096 take a protection percentage from the
            // MarketProtectionPercentage dictionary reached through IxtaVel.Common.User, keyed by
            // that ID. If the key is absent, ProtPerc keeps 0, and every other ID gets NaN.
            // Example: map ID 512 with an entry of 2.5 gives 2.5, and map ID 1 gives NaN. The
            // value is read once at construction, so later changes to the dictionary do not reach
            // this object.
            if (intMapMktSegID == 16 || intMapMktSegID == 512 || intMapMktSegID == 4096)
            {
                if (IxtaVel.Common.User.MarketProtectionPercentage.ContainsKey(intMapMktSegID))
                    ProtPerc = IxtaVel.Common.User.MarketProtectionPercentage[intMapMktSegID];
            }
            else
                ProtPerc = double.NaN;

            // Assigned last; the parameter's default "" matches the field initializer, so leaving
            // the argument out keeps an empty reference.
            strRecoReference = RecommendationRef;
        }


        /// <summary>
        /// Builds a minimal Scrip from loose arguments and then runs the same steps as the first
        /// constructor. Only segment ID, token, instrument, symbol and series are set on that
        /// Scrip, so exchange, expiry, strike, option type, spread, decimal locator, SPOS, POS and
        /// the limit fields are read back with whatever values a new Scrip starts with. Lot and
        /// tick come from mktLot and PriceTick instead, and product type and the holding flag are
        /// set here, which the first constructor does not do.
        /// </summary>
        public OrderEntryRequest(string exchName, string instrName, string mktLot, string PriceTick, string prodType, string symbol, int segId, string series, string token, string orderSide, string SelectedScripBuyPrice, string SelectedScripSellPrice, string SelectedScripBuyQty, string SelectedScripSellQty, string SelectedScripLTP, string SelectedScripClosePrice, bool isHoldingFlag, bool _isSOR = false, string _DualLUT = "", int sorID = 0)
        {
            Scrip scrip = new Scrip();
            scrip.ScripDet = new ScripKey();
            scrip.ScripDet.MktSegId = segId;
            scrip.ScripDet.Token = token;
            scrip.InstrumentName = instrName;
            scrip.Symbol = symbol;
            scrip.Series = series;
            IsHoldingPortfolio = isHoldingFlag;
            strOrderSide = orderSide;
            this.bModifyFlag = false;
            if (_isSOR)
            {
                this.isSOR = _isSOR;
                this.DualLUT = _DualLUT;
            }
            this.ProductType = prodType;
            #region For MultiTouch
            this.strExchange = scrip.ExchangeName;
            this.strInstrument = scrip.InstrumentName;
            this.strSymbol = scrip.Symbol;
            this.strSeries = scrip.Series;
            // Same exact "EQUITIES" test as in the first constructor, applied here to instrName.
            if (this.strInstrument == "EQUITIES")
            {
                this.strExpDate = string.Empty;
                this.dblStrikePrice = string.Empty;
                this.strOptionType = string.Empty;
            }
            else
            {
                this.strExpDate = scrip.ExpiryDate;
                this.dblStrikePrice = scrip.StrikePrice;
                this.strOptionType = scrip.OptionType;
            }

            // Only SELL takes Quantity from the sell-quantity string, which must then parse, and
            // an empty string throws. BUY starts at 0 and takes the market lot below.
            if (orderSide == "SELL")
                this.Quantity = Convert.ToDouble(SelectedScripSellQty);
            // A zero or negative quantity is replaced by the market lot, as in the first
            // constructor.
            if (this.Quantity <= 0)
            {
                // An empty or null mktLot leaves a zero or negative quantity unchanged. Example:
                // SELL with quantity "-5" and mktLot "" keeps -5, while BUY with mktLot "50" gets
                // 50.
                if (!string.IsNullOrEmpty(mktLot))
                    this.Quantity = Convert.ToDouble(mktLot);
            }

            // Same side-based price choice as the first constructor: BUY takes the sell quote, any
            // other side takes the buy quote.
            if (SelectedScripSellPrice.Length > 0 || SelectedScripBuyPrice.Length > 0)
            {
                if (orderSide == "BUY")
                    this.dblPrice = SelectedScripSellPrice.Length > 0 ? Convert.ToDouble(SelectedScripSellPrice) : 0;
                else
                {
                    this.dblPrice = SelectedScripBuyPrice.Length > 0 ? Convert.ToDouble(SelectedScripBuyPrice) : 0;
                }
            }
            else
                this.dblPrice = 0;

            if (SelectedScripLTP.Length > 0)
            {
                this.LTP = Convert.ToDecimal(SelectedScripLTP);
            }

            if (SelectedScripBuyQty.Length > 0)
            {
                this.SelectedScripBuyQuantity = Convert.ToDouble(SelectedScripBuyQty);
            }

            if (SelectedScripSellQty.Length > 0)
            {
                // For a SELL, this same text was already parsed into Quantity above; here it also
                // becomes SelectedScripSellQuantity.
                this.SelectedScripSellQuantity = Convert.ToDouble(SelectedScripSellQty);
            }

            // Added for Spread.

            if (this.dblPrice < 0 && scrip.Spread != "1") this.dblPrice = 0; // Price Can be negative
            // The locator is read from the newly built Scrip, so its DecimalLocator must be
            // non-null for the Length check.
            if (scrip.DecimalLocator.Length > 0)
                this.intDecimalLocator = Convert.ToInt32(scrip.DecimalLocator);
            else
                this.intDecimalLocator = 100;
            if (SelectedScripClosePrice.Length > 0)
                ScripClosePrice = Convert.ToDecimal(SelectedScripClosePrice);
            // MapMktSegID comes from the new ScripKey, on which only MktSegId and Token were set,
            // and this value alone decides the protection branch below.
            this.intMapMktSegID = scrip.ScripDet.MapMktSegId;
            this.intMarketSegID = scrip.ScripDet.MktSegId;
            // Market lot and tick are stored exactly as passed, not taken from the scrip.
            this.strMarketLot = mktLot;
            this.strPriceTick = PriceTick;
            this.strTokenNo = scrip.ScripDet.Token;
            this.strSPOSType = scrip.SPOS;
            this.strPOSType = scrip.POS;
            if (scrip.Spread == "1" || scrip.Spread == "2")
                this.IsSpread = true;
            this.SORID = sorID;
            this.FIILimit = scrip.FIILimit;
            this.NRILimit = scrip.NRILimit;
            this.FIIFlag = scrip.FIIFlag;
            this.MARGINFLAG = scrip.MARGINFLAG;

            // Same per-segment protection lookup as the first constructor, keyed by the map ID
            // read above.
            if (intMapMktSegID == 16 || intMapMktSegID == 512 || intMapMktSegID == 4096)
            {
                if (IxtaVel.Common.User.MarketProtectionPercentage.ContainsKey(intMapMktSegID))
                    ProtPerc = IxtaVel.Common.User.MarketProtectionPercentage[intMapMktSegID];
            }
            else
                ProtPerc = double.NaN;
            #endregion





        }


        private struct ScripDetails
        {
            public string SegmentId
            {
                get { return segId; }
                set { this.segId = value; }
            }

            public string Token
            {
                get { return token; }
                set { this.token = value; }
            }

            public string PriceNumerator
            {
                get
                {
                    return strPriceNumerator;
                }
                set
                {
                    strPriceNumerator = value;
                }
            }

            public string PriceDenominator
            {
                get
                {
                    return strPriceDenominator;
                }
                set
                {
                    strPriceDenominator = value;
                }
            }

            public string GenNumerator
            {
                get
                {
                    return strGenNumerator;
                }
                set
                {
                    strGenNumerator = value;
                }
            }

            public string GenDenominator
            {
                get
                {
                    return strGenDenominator;
                }
                set
                {
                    strGenDenominator = value;
                }
            }

            private string segId;
            private string token;
            private string strPriceNumerator;
            private string strPriceDenominator;
            private string strGenNumerator;
            private string strGenDenominator;
        }
        #endregion
    }
}
