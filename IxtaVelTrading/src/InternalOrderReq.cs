/*
 * Holds the fields of an internal order request as plain get/set properties over private fields,
 * with no validation, parsing or derived values. Every property has a counterpart with the same
 * name and type on OrderEntryRequest. That class also adds depth, margin, spread and routing data,
 * and its constructors fill it from a scrip. Here strings start empty except StrikePrice, numbers
 * start at 0, the flag starts false and DecimalLocator starts at 100.
 */
namespace IxtaVel.Trading
{
    public class InternalOrderReq
    {

        private string strOrderSide = string.Empty;
        private string strExchange = string.Empty;
        private string strInstrument = string.Empty;
        private string strSymbol = string.Empty;
        private string strSeries = string.Empty;
        private string strExpDate = string.Empty;
        /// <summary>
        /// Has no initializer, so StrikePrice returns null rather than an empty string until it is
        /// set, unlike every other string property of this class.
        /// </summary>
        private string dblStrikePrice;
        private string strOptionType = string.Empty;
        private string strOrderType = string.Empty;
        /// <summary>
        /// Quantity, price, disclosed quantity and trigger price are doubles with no range checks,
        /// so negative or fractional values are stored exactly as given.
        /// </summary>
        private double dblQty;
        private double dblPrice;
        private double dblDiscQty;
        private double dblTriggerPrice;
        private string strProductType = string.Empty;
        private string strValidity = string.Empty;
        private string strDays = string.Empty;
        /// <summary>
        /// Starts at 0, whereas OrderEntryRequest's constructors store NaN for segments outside
        /// their protection list; a NaN copied in here is kept as is, and an equality test against
        /// NaN is always false, so check it with double.IsNaN.
        /// </summary>
        private double dblProtPerc;
        /// <summary>
        /// The default of 100 is the same value OrderEntryRequest falls back to when a scrip's
        /// locator string is empty; the setter accepts any int, including 0 or negatives.
        /// </summary>
        private int intDecimalLocator = 100;
        private int intInstrumentID;
        private int intMapMktSegID;
        private int intMarketSegID;
        /// <summary>
        /// Market lot and price tick are kept as text rather than numbers, so any arithmetic on
        /// them needs the caller to parse them first.
        /// </summary>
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
        /// <summary>
        /// Defaults to false, and nothing in this class changes it; only the ModifyFlag setter
        /// does.
        /// </summary>
        private bool bModifyFlag;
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

        public double Quantity
        {
            get { return dblQty; }
            set { dblQty = value; }

        }
        public double Price
        {
            get { return dblPrice; }
            set { dblPrice = value; }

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

        public string Days
        {
            get { return strDays; }
            set { strDays = value; }

        }

        public double ProtPerc
        {
            get { return dblProtPerc; }
            set { dblProtPerc = value; }

        }
        public int DecimalLocator
        {
            get { return intDecimalLocator; }
            set { intDecimalLocator = value; }

        }

        public int InstrumentID
        {
            get { return intInstrumentID; }
            set { intInstrumentID = value; }

        }

        public int MapMktSegID
        {
            get { return intMapMktSegID; }
            set { intMapMktSegID = value; }

        }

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
            get { return bModifyFlag; }
            set { bModifyFlag = value; }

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
        #endregion
        #region ParameterizeConstructor
        /// <summary>
        /// Takes no arguments and is the only constructor, so every instance starts from the field
        /// initializers above and is filled through the setters.
        /// </summary>
        public InternalOrderReq(){}
        
        #endregion
    }
}
