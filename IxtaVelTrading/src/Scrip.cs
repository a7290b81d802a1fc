/*
 * Holds one instrument's descriptive fields and turns the raw strings assigned to them into
 * display values, putting "NA", "EQUITIES" or similar in place of empty or sentinel input. Several
 * setters branch on the segment ids in ScripDet and on InstrumentName, and DecimalLocator
 * recomputes PriceFormat. Assign ScripDet first, then InstrumentName and DecimalLocator, then
 * ExpiryDate and StrikePrice. The normalising setters pass their property name to
 * OnItemValueChanged, while the pass-through properties at the end store values unchanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
namespace IxtaVel.Trading
{
    public partial class Scrip
    {
        /// <summary>
        /// The segment key that most normalising setters read; the constructor creates it so that a
        /// fresh instance never reads a null key.
        /// </summary>
        private ScripKey objScrip;

        private string strSymbol = string.Empty;

        private string strSeries = string.Empty;

        private string strInstrumentName = string.Empty;

        private string strExpiryDate = string.Empty;

        private string strOptionType = string.Empty;

        private string strStrikePrice = string.Empty;

        /// <summary>
        /// Starts as "100", but PriceFormat is only computed when DecimalLocator is assigned, so a
        /// fresh instance has an empty PriceFormat.
        /// </summary>
        private string strDecimalLocator = "100";

        private string strPriceFormat = string.Empty;

        private string strGlobal = "0";

        private string _securityDesc;

        private string _pos;

        private string _orderType;

        private double? _quantity;

        private double _price;

        private string _productType;
        
        private  int _underlyingmktSegId;

        private string _futureToken;

        private int _futuremktSegId;

        private int _pricenumerator;

        private int _price_denominator;

        private int _gennumerator;

        private int _gendenominator;

        public Scrip()
        {
            objScrip = new ScripKey();
        }

        public ScripKey ScripDet
        {
            get
            {
                return objScrip;
            }
            // Replacing the key affects only later assignments; values already stored by Series,
            // InstrumentName and the other setters are not recomputed.
            set
            {
                objScrip = value;
                OnItemValueChanged("ScripDet");
            }
        }
        public string Symbol
        {
            get
            {
                return strSymbol;
            }
            // Trim is called on the value directly, so null must not be assigned here, unlike
            // Series or OptionType, which map null to "NA".
            set
            {
                strSymbol = value;
                strSymbol = strSymbol.Trim(); 
                OnItemValueChanged("Symbol");
            }
        }

        public string Series
        {
            get
            {
                return strSeries;
            }
            // Segment ids 257 (mapped) or 10 (raw) force "EQ" whatever is passed; otherwise null,
            // empty or "XX" becomes "NA" and anything else is trimmed, e.g. " BE " gives "BE".
            set
            {
                strSeries = value;
                if (ScripDet.MapMktSegId == 257 || ScripDet.MktSegId == 10)
                    strSeries = "EQ";
                else if (string.IsNullOrEmpty(strSeries) || strSeries.Trim() == "XX")
                    strSeries = "NA";
                else
                    strSeries = strSeries.Trim();
                OnItemValueChanged("Series");
            }
        }

        public string InstrumentName
        {
            get
            {
                return strInstrumentName;
            }
            // Branches are checked in order: null or empty gives "EQUITIES"; "COM" stays "COM" for
            // mapped segment 257 and becomes "SPOT" elsewhere; "EQTY" becomes "CUR"; mapped
            // segments 512 and 8192 give "EQUITIES"; anything else is uppercased and trimmed, e.g.
            // " optcur " gives "OPTCUR".
            set
            {

                strInstrumentName = value;

                if (string.IsNullOrEmpty(strInstrumentName))
                    strInstrumentName = "EQUITIES";
                else if (strInstrumentName.Trim() == "COM" && ScripDet.MapMktSegId == 257)
                    strInstrumentName = "COM";
                else if (strInstrumentName.Trim() == "COM" || strInstrumentName.Trim() == "COM")
                    strInstrumentName = "SPOT";
                else if (strInstrumentName.Trim() == "EQTY")
                    strInstrumentName = "CUR";
                else if (ScripDet.MapMktSegId == 512 || ScripDet.MapMktSegId == 8192)
                    strInstrumentName = "EQUITIES";
                else
                    strInstrumentName = strInstrumentName.ToUpper().Trim();


                OnItemValueChanged("InstrumentName");
            }
        }
        public string ExchangeName
        {
            // Derived on each read from the raw MktSegId rather than the mapped id, with no
            // backing field or change notification.
            get
            {
                return TradingMethods.GetExchangeName(ScripDet.MktSegId);
            }
        }
        public string ExpiryDate
        {
            get
            {
                return strExpiryDate;
            }
            // Reads InstrumentName, so assign that first: "COMDTY" clears the expiry to an empty
            // string. Null, empty and a fixed set of placeholder strings become "NA"; the last two
            // placeholders match after uppercasing and removing spaces, the others only after
            // trimming.
            set
            {
                strExpiryDate = value;

                if (InstrumentName.Trim() == "COMDTY")
                    strExpiryDate = "";
                else if (string.IsNullOrEmpty(strExpiryDate) || strExpiryDate.Trim() == "01Jan1980" || strExpiryDate.Trim() == "0" || strExpiryDate.ToUpper().Replace(" ", "") == "01JAN2020" || strExpiryDate.ToUpper().Replace(" ", "") == "01JAN2025")
                    strExpiryDate = "NA";
                else
                {
                    // Mapped segment 256 keeps an expiry only for "FUTCOM", and mapped segments
                    // 512 and 8192 never keep one; surviving values are uppercased and trimmed.
                    if (ScripDet.MapMktSegId == 256 && InstrumentName.Trim() != "FUTCOM")
                        strExpiryDate = "NA";
                    else if (ScripDet.MapMktSegId == 512 || ScripDet.MapMktSegId == 8192)
                        strExpiryDate = "NA";
                    else
                        strExpiryDate = strExpiryDate.ToUpper().Trim();
                }
                OnItemValueChanged("ExpiryDate");
            }
        }

        public string OptionType
        {
            get
            {
                return strOptionType;
            }
            set
            {
                strOptionType = value;
                if (string.IsNullOrEmpty(strOptionType) || strOptionType.Trim() == "XX")

                    strOptionType = "NA";
                else
                    strOptionType = strOptionType.Trim();
                OnItemValueChanged("OptionType");
            }
        }



        /// <summary>
        /// Like the other pass-through properties below, stores the value as given, with no
        /// normalisation and no OnItemValueChanged call.
        /// </summary>
        public string SecurityDesc
        {
            get { return _securityDesc; }
            set { _securityDesc = value; }
        }


        public string StrikePrice
        {
            get
            {
                return strStrikePrice;
            }
            // Null, empty, "-1" and "0" give "NA". A value that already contains a decimal point
            // is stored exactly as passed, untrimmed; only whole-number strings go through
            // TradingMethods.ConvertToRe.
            set
            {
                strStrikePrice = value;
                if (string.IsNullOrEmpty(strStrikePrice) || strStrikePrice.Trim() == "-1" || strStrikePrice.Trim() == "0")
                    strStrikePrice = "NA";
                else
                {
                    if (!strStrikePrice.Trim().Contains("."))
                    {
                        // Because && binds tighter than ||, the "OPTCUR" check in the next branch
                        // applies only to mapped segments 2048 and 268435456, while 262144 and
                        // 4096 use DecimalLocator for any instrument. That branch reads the
                        // current DecimalLocator, so set it first. Here, 1024 with "OPTCUR" passes
                        // the fixed "10000".
                        if (ScripDet.MapMktSegId == 1024 && InstrumentName == "OPTCUR")
                            strStrikePrice = TradingMethods.ConvertToRe(strStrikePrice.Trim(), ScripDet.MapMktSegId, "10000");
                        else if ((ScripDet.MapMktSegId == 2048 || ScripDet.MapMktSegId == 268435456) && InstrumentName == "OPTCUR" || ScripDet.MapMktSegId == 262144 || ScripDet.MapMktSegId == 4096)
                            strStrikePrice = TradingMethods.ConvertToRe(strStrikePrice.Trim(), ScripDet.MapMktSegId, DecimalLocator);
                        else
                            strStrikePrice = TradingMethods.ConvertToRe(strStrikePrice.Trim());
                    }
                }
                OnItemValueChanged("StrikePrice");
            }
        }

        public string DecimalLocator
        {

            get
            {
                return strDecimalLocator;
            }
            // Recomputes PriceFormat from the new locator, the mapped segment and the current
            // InstrumentName; a later InstrumentName change leaves PriceFormat as it was until
            // DecimalLocator is assigned again.
            set
            {
                strDecimalLocator = value;
                strPriceFormat = TradingMethods.GetPriceFormatter(strDecimalLocator, ScripDet.MapMktSegId, InstrumentName);
                OnItemValueChanged("DecimalLocator");
            }
        }
        public string PriceFormat
        {
            get
            {
                return strPriceFormat;
            }
            // Overwrites the computed format without notification; the next DecimalLocator
            // assignment replaces it.
            set
            {
                strPriceFormat = value;
            }
        }





        public string POS
        {
            get { return _pos; }
            set { _pos = value; }
        }


        public string IsGlobal
        {
            get
            {
                return strGlobal;
            }
            // Copied into the current ScripDet key only at assignment time, so a key assigned to
            // ScripDet afterwards keeps its own IsGlobal.
            set
            {
                strGlobal = value;
                objScrip.IsGlobal = value;

                OnItemValueChanged("IsGlobal");
            }
        }

        public string OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }


        /// <summary>
        /// Nullable, so an unassigned quantity stays null rather than zero, unlike Price.
        /// </summary>
        public double? Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public double Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }


        public int UnderlyingMktSegId
        {
            get { return _underlyingmktSegId; }
            set { _underlyingmktSegId = value; }
        }

        public string FutureToken
        {
            get { return _futureToken; }
            set { _futureToken = value; }
        }

        public int FutureMKtSegId
        {
            get { return _futuremktSegId; }
            set { _futuremktSegId = value; }
        }

        /// <summary>
        /// DefaultValue is metadata for designers and serializers only; the backing fields of these
        /// four ratio properties still start at zero unless assigned.
        /// </summary>
        [DefaultValue(1)]
        public int PriceNumerator
        {
            get { return _pricenumerator; }
            set { _pricenumerator = value; }
        }

        [DefaultValue(1)]
        public int PriceDenominator
        {
            get { return _price_denominator; }
            set { _price_denominator = value; }
        }

        [DefaultValue(1)]
        public int GenNumerator
        {
            get { return _gennumerator; }
            set { _gennumerator = value; }
        }

        [DefaultValue(1)]
        public int GenDenominator
        {
            get { return _gendenominator; }
            set { _gendenominator = value; }
        }




        

    }
}
