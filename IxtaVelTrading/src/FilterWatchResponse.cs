/*
 * Holds one row of quote data for a bindable view: instrument identifiers as strings, prices and
 * values as decimals, and quantities and volumes as int or long. Each value is exposed through a
 * property that calls BaseViewModel's RaisePropertyChanged with its own name. Most setters compare
 * first and notify only on a real change, but LUT, TotalBuyQty and TotalSellQty notify on every
 * write, and DecimalLocator never does. The LUT setter runs the incoming text through GetTimePart,
 * so the row keeps only a formatted time. No setter validates, converts or links one value to
 * another.
 */
using System;
using IxtaVel.Common;
using IxtaVel.Trading;

namespace IxtaVel.Trading
{
    public class FilterWatchResponse : BaseViewModel
    {
        #region "Scrip field properties"

        /// <summary>
        /// Identifier strings start as empty strings, not null, so readers get a non-null value
        /// before the first assignment.
        /// </summary>
        private string _ExchangeName = string.Empty;
        public string ExchangeName
        {
            get { return this._ExchangeName; }
            set
            {
                // String != compares contents, so writing the same text again raises nothing,
                // while a change of any character notifies.
                if (this._ExchangeName != value)
                {
                    this._ExchangeName = value;
                    RaisePropertyChanged("ExchangeName");
                }
            }
        }

        private string _InstrumentType = string.Empty;
        public string InstrumentType
        {
            get { return this._InstrumentType; }
            set
            {
                if (this._InstrumentType != value)
                {
                    this._InstrumentType = value;
                    RaisePropertyChanged("InstrumentType");
                }
            }
        }

        private string _InstrumentName = string.Empty;
        public string InstrumentName
        {
            get { return this._InstrumentName; }
            set
            {
                if (this._InstrumentName != value)
                {
                    this._InstrumentName = value;
                    RaisePropertyChanged("InstrumentName");
                }
            }
        }

        private string _Symbol = string.Empty;

        public string Symbol
        {
            get { return this._Symbol; }
            set
            {
                if (this._Symbol != value)
                {
                    this._Symbol = value;
                    RaisePropertyChanged("Symbol");
                }
            }
        }

        private string _Series = string.Empty;
        public string Series
        {
            get { return this._Series; }
            set
            {
                if (this._Series != value)
                {
                    this._Series = value;
                    RaisePropertyChanged("Series");
                }
            }
        }

        private string _ExpiryDate = string.Empty;
        /// <summary>
        /// Expiry is kept as text and is never parsed as a date in this class.
        /// </summary>
        public string ExpiryDate
        {
            get { return this._ExpiryDate; }
            set
            {
                if (this._ExpiryDate != value)
                {
                    this._ExpiryDate = value;
                    RaisePropertyChanged("ExpiryDate");
                }
            }
        }

        /// <summary>
        /// The strike is kept as text, not a number, and nothing in this class parses it.
        /// </summary>
        private string _StrikePrice = string.Empty;
        public string StrikePrice
        {
            get { return this._StrikePrice; }
            set
            {
                if (this._StrikePrice != value)
                {
                    this._StrikePrice = value;
                    RaisePropertyChanged("StrikePrice");
                }
            }
        }

        private string _OptionType = string.Empty;
        public string OptionType
        {
            get { return this._OptionType; }
            set
            {
                if (this._OptionType != value)
                {
                    this._OptionType = value;
                    RaisePropertyChanged("OptionType");
                }
            }
        }

        /// <summary>
        /// ScripName is stored on its own; nothing here builds it from Symbol, Series or the other
        /// identifier fields.
        /// </summary>
        private string _ScripName = string.Empty;
        public string ScripName
        {
            get { return this._ScripName; }
            set
            {
                if (this._ScripName != value)
                {
                    this._ScripName = value;
                    RaisePropertyChanged("ScripName");
                }
            }
        }

        private string _DecimalLocator = "100";

        private string _PriceFormat = string.Empty;

        /// <summary>
        /// Starts at zero, and the equality check means that setting zero on a fresh row raises
        /// nothing.
        /// </summary>
        private int _MarketSegmentId = 0;

        public int MarketSegmentId
        {
            get { return this._MarketSegmentId; }
            set
            {
                if (this._MarketSegmentId != value)
                {
                    this._MarketSegmentId = value;
                    RaisePropertyChanged("MarketSegmentId");
                }
            }
        }

        /// <summary>
        /// Token is a string, so leading zeros or non-digit text are kept exactly as given.
        /// </summary>
        private string _Token = string.Empty;
        public string Token
        {
            get { return this._Token; }
            set
            {
                if (this._Token != value)
                {
                    this._Token = value;
                    RaisePropertyChanged("Token");
                }
            }
        }

        /// <summary>
        /// Decimal values start at 0.00M. Decimal equality ignores trailing zeros, so 1.50M
        /// replacing 1.5M counts as unchanged and raises nothing.
        /// </summary>
        private decimal _LTP = 0.00M;
        public decimal LTP
        {
            get { return this._LTP; }
            set
            {
                if (this._LTP != value)
                {
                    this._LTP = value;
                    RaisePropertyChanged("LTP");
                }
            }
        }

        /// <summary>
        /// An int, so any quantity above 2,147,483,647 cannot be stored here; larger values must be
        /// converted by the caller.
        /// </summary>
        private int _BuyQty = 0;
        public int BuyQty
        {
            get { return this._BuyQty; }
            set
            {
                if (this._BuyQty != value)
                {
                    this._BuyQty = value;
                    RaisePropertyChanged("BuyQty");
                }
            }
        }

        /// <summary>
        /// Unlike BuyQty and SellQty, this quantity is a decimal.
        /// </summary>
        private decimal _LTQ = 0.00M;
        public decimal LTQ
        {
            get { return this._LTQ; }
            set
            {
                if (this._LTQ != value)
                {
                    this._LTQ = value;
                    RaisePropertyChanged("LTQ");
                }
            }
        }

        /// <summary>
        /// Buy and sell prices are each paired with an int quantity. Nothing keeps them consistent
        /// with each other or with LTP.
        /// </summary>
        private decimal _BuyPrice = 0.00M;
        public decimal BuyPrice
        {
            get { return this._BuyPrice; }
            set
            {
                if (this._BuyPrice != value)
                {
                    this._BuyPrice = value;
                    RaisePropertyChanged("BuyPrice");
                }
            }
        }

        private int _SellQty = 0;
        public int SellQty
        {
            get { return this._SellQty; }
            set
            {
                if (this._SellQty != value)
                {
                    this._SellQty = value;
                    RaisePropertyChanged("SellQty");
                }
            }
        }

        private decimal _SellPrice = 0.00M;
        public decimal SellPrice
        {
            get { return this._SellPrice; }
            set
            {
                if (this._SellPrice != value)
                {
                    this._SellPrice = value;
                    RaisePropertyChanged("SellPrice");
                }
            }
        }

        /// <summary>
        /// Volume is an int while Value is a decimal, so the two have different ranges and
        /// precision.
        /// </summary>
        private int _Volume = 0;
        public int Volume
        {
            get { return this._Volume; }
            set
            {
                if (this._Volume != value)
                {
                    this._Volume = value;
                    RaisePropertyChanged("Volume");
                }
            }
        }

        private decimal _Value = 0.00M;
        public decimal Value
        {
            get { return this._Value; }
            set
            {
                if (this._Value != value)
                {
                    this._Value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// PrevClose, PrevHigh, PrevLow and PrevOpen are independent decimals; no check keeps the
        /// low at or below the high.
        /// </summary>
        private decimal _PrevClose = 0.00M;

        public decimal PrevClose
        {
            get { return this._PrevClose; }
            set
            {
                if (this._PrevClose != value)
                {
                    this._PrevClose = value;
                    RaisePropertyChanged("PrevClose");
                }
            }
        }

        private decimal _PrevHigh = 0.00M;
        public decimal PrevHigh
        {
            get { return this._PrevHigh; }
            set
            {
                if (this._PrevHigh != value)
                {
                    this._PrevHigh = value;
                    RaisePropertyChanged("PrevHigh");
                }
            }
        }

        private decimal _PrevLow = 0.00M;
        public decimal PrevLow
        {
            get { return this._PrevLow; }
            set
            {
                if (this._PrevLow != value)
                {
                    this._PrevLow = value;
                    RaisePropertyChanged("PrevLow");
                }
            }
        }

        private decimal _PrevOpen = 0.00M;
        public decimal PrevOpen
        {
            get { return this._PrevOpen; }
            set
            {
                if (this._PrevOpen != value)
                {
                    this._PrevOpen = value;
                    RaisePropertyChanged("PrevOpen");
                }
            }
        }

        /// <summary>
        /// ATP is a decimal stored as given; it is not computed from Value and Volume here.
        /// </summary>
        private decimal _ATP = 0.00M;
        public decimal ATP
        {
            get { return this._ATP; }
            set
            {
                if (this._ATP != value)
                {
                    this._ATP = value;
                    RaisePropertyChanged("ATP");
                }
            }
        }

        /// <summary>
        /// PrevValue is an int, unlike the decimal Value, so it holds whole numbers only.
        /// </summary>
        private int _PrevValue = 0;
        public int PrevValue
        {
            get { return this._PrevValue; }
            set
            {
                if (this._PrevValue != value)
                {
                    this._PrevValue = value;
                    RaisePropertyChanged("PrevValue");
                }
            }
        }

        private int _PrevVolume = 0;
        public int PrevVolume
        {
            get { return this._PrevVolume; }
            set
            {
                if (this._PrevVolume != value)
                {
                    this._PrevVolume = value;
                    RaisePropertyChanged("PrevVolume");
                }
            }
        }

        private decimal _Open = 0.00M;

        public decimal Open
        {
            get { return this._Open; }
            set
            {
                if (this._Open != value)
                {
                    this._Open = value;
                    RaisePropertyChanged("Open");
                }
            }
        }

        private decimal _Close = 0.00M;
        public decimal Close
        {
            get { return this._Close; }
            set
            {
                if (this._Close != value)
                {
                    this._Close = value;
                    RaisePropertyChanged("Close");
                }
            }
        }

        /// <summary>
        /// High and Low are not compared on write with Open, Close or each other.
        /// </summary>
        private decimal _High = 0.00M;
        public decimal High
        {
            get { return this._High; }
            set
            {
                if (this._High != value)
                {
                    this._High = value;
                    RaisePropertyChanged("High");
                }
            }
        }

        private decimal _Low = 0.00M;
        public decimal Low
        {
            get { return this._Low; }
            set
            {
                if (this._Low != value)
                {
                    this._Low = value;
                    RaisePropertyChanged("Low");
                }
            }
        }

        /// <summary>
        /// Stored as a long, so it has a wider range than the int quantities.
        /// </summary>
        private long _OI = 0;
        public long OI
        {
            get { return this._OI; }
            set
            {
                if (this._OI != value)
                {
                    this._OI = value;
                    RaisePropertyChanged("OI");
                }
            }
        }

        /// <summary>
        /// A decimal, while PerChange below is an int that holds whole numbers only.
        /// </summary>
        private decimal _PerOI = 0.00M;

        public decimal PerOI
        {
            get { return this._PerOI; }
            set
            {
                if (this._PerOI != value)
                {
                    this._PerOI = value;
                    RaisePropertyChanged("PerOI");
                }
            }
        }

        /// <summary>
        /// NetChange is stored as given; it is not computed from LTP and PrevClose here.
        /// </summary>
        private decimal _NetChange = 0.00M;
        public decimal NetChange
        {
            get { return this._NetChange; }
            set
            {
                if (this._NetChange != value)
                {
                    this._NetChange = value;
                    RaisePropertyChanged("NetChange");
                }
            }
        }

        /// <summary>
        /// An int, so a caller holding a fractional change must round or truncate it before
        /// assigning.
        /// </summary>
        private int _PerChange = 0;
        public int PerChange
        {
            get { return this._PerChange; }
            set
            {
                if (this._PerChange != value)
                {
                    this._PerChange = value;
                    RaisePropertyChanged("PerChange");
                }
            }
        }

        /// <summary>
        /// Stored as a raw long. This class never converts it to a time, and it is separate from
        /// LUT.
        /// </summary>
        private long _TickTimeStamp = 0;
        public long TickTimeStamp
        {
            get { return this._TickTimeStamp; }
            set
            {
                if (this._TickTimeStamp != value)
                {
                    this._TickTimeStamp = value;
                    RaisePropertyChanged("TickTimeStamp");
                }
            }
        }

        /// <summary>
        /// Starts null, unlike the other strings, so LUT reads null until its setter runs.
        /// </summary>
        private string strLUT;

        public string LUT
        {
            get { return this.strLUT; }
            // Every write raises a notification, with no equality check, after the raw value is
            // replaced by its formatted time part.
            set
            {
                this.strLUT = value;
                // The raw text is replaced at once by the reformatted time, so the getter returns
                // only the formatted form or an empty string.
                this.strLUT = this.GetTimePart(strLUT);
                RaisePropertyChanged("LUT");
            }
        }

        /// <summary>
        /// Turns text that contains a space-separated time token into colon-separated form. It
        /// needs a non-null argument with at least one space and a second token of four or more
        /// characters; otherwise Trim, the [1] index or Insert throws.
        /// </summary>
        private string GetTimePart(string strDatetime)
        {
            string _newtime = string.Empty;

            // Blank or whitespace-only input skips parsing and returns an empty string.
            if (strDatetime.Trim() != "")
            {
                string[] strTimesplit = strDatetime.Split(' ');
                // Example: "x 093015" splits into "x" and "093015". Inserting at index 2 gives
                // "09:3015", then inserting at index 5 gives "09:30:15". Any tokens after the
                // second are ignored.
                _newtime = strTimesplit[1].Insert(2, ":").Insert(5, ":");

                // A zero time becomes an empty string, so the getter reports no time rather than
                // midnight.
                if (_newtime == "00:00:00") _newtime = string.Empty;
            }

            return _newtime;
        }

        /// <summary>
        /// Totals are longs and, unlike most properties here, notify on every write even when the
        /// value is unchanged.
        /// </summary>
        private long intTotBuyQty = 0;

        public long TotalBuyQty
        {
            get { return this.intTotBuyQty; }
            set
            {
                this.intTotBuyQty = value;
                RaisePropertyChanged("TotalBuyQty");
            }
        }

        private long intTotSellQty = 0;

        public long TotalSellQty
        {
            get { return this.intTotSellQty; }
            set
            {
                this.intTotSellQty = value;
                RaisePropertyChanged("TotalSellQty");
            }
        }

        /// <summary>
        /// An int starting at zero whose setter raises no notification, so bound views are not told
        /// when it changes.
        /// </summary>
        private int intDecimalLocator = 0;

        public int DecimalLocator
        {
            get { return this.intDecimalLocator; }
            set
            {
                this.intDecimalLocator = value;
            }
        }

        /// <summary>
        /// The backing field is public, so code can assign _TickValue directly and bypass both the
        /// equality check and the notification.
        /// </summary>
        public decimal _TickValue = 0.00M;
        public decimal TickValue
        {
            get { return this._TickValue; }
            set
            {
                if (this._TickValue != value)
                {
                    this._TickValue = value;
                    RaisePropertyChanged("TickValue");
                }
            }
        }
        #endregion
    }
}
