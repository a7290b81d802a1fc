/*
 * Builds the display text for scrips and market status. FindValue parses a delimited key/value
 * string into a lookup and returns one value. The two scrip formatters first turn the raw strike
 * price into a display string. They then pick a layout by market segment id and instrument-name
 * prefix, and the first matching branch wins. GetMSDesc maps market-status flag strings to a
 * label. ReturnMktStatusList gathers the status of each exchange that User.ExchangeAllowed
 * enables, and copies each value into static MktStatusInfo fields as it goes.
 */
namespace IxtaVel.Trading
{
    using IxtaVel.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static partial class TradingMethods
    {
        /// <summary>
        /// Returns the value stored under strValue, or an empty string when the key is absent, so a
        /// caller cannot tell a missing key from one mapped to "". A null dictionary or null key
        /// throws rather than returning empty.
        /// </summary>
        public static string FindDictionaryVal(Dictionary<string, string> objDictionary, string strValue)
        {
            string str = string.Empty;
            if (objDictionary.ContainsKey(strValue))
            {
                str = objDictionary[strValue];
            }
            return str;
        }

        /// <summary>
        /// Splits strSource into fields on chrFldDeLmt, splits each field into a key and a value on
        /// "||", and returns the value stored for strKey. Any exception, including one from a null
        /// source, yields an empty string, as does a key that is not found.
        /// </summary>
        public static string FindValue(string strSource, string strKey)
        {
            try
            {
                // Strips at most one trailing pipe before the split.
                strSource = RemoveFieldDelimiter(strSource);
                string[] delimiter = strSource.Split(chrFldDeLmt);
                IEnumerable<string[]> sequence = delimiter.Select<string, string[]>(delegate (string sItem) {
                    string[] separator = new string[] { "||" };
                    // RemoveEmptyEntries turns "||5" into just ["5"], so that field gets key "5"
                    // and an empty value. Anything after a second "||" in a field is ignored.
                    // Example: "ltp||101.5" gives ["ltp", "101.5"].
                    return sItem.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                });
                // Keys are trimmed and upper-cased, so "ltp||101.5" is stored under "LTP". strKey
                // is compared exactly as given, so it must be passed in upper case to match.
                Func<string[], string> keySelector = tag => (tag.Length > 0) ? tag[0].Trim().ToUpper() : string.Empty;
                // A field with no "||" or with nothing after it splits into a single element, and
                // its value is then read as an empty string.
                Func<string[], string> elementSelector = tag => (tag.Length > 1) ? tag[1] : string.Empty;
                // A lookup accepts repeated keys without throwing, where a dictionary would throw.
                ILookup<string, string> lookup = sequence.ToLookup<string[], string, string>(keySelector, elementSelector);
                if (lookup.Contains(strKey))
                {
                    // When a key repeats, the value from its first occurrence is returned.
                    return lookup[strKey].ElementAt<string>(0);
                }
            }
            catch (Exception)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Builds the market-watch description for a scrip: exchange name, instrument and symbol,
        /// followed by series, expiry or strike and option type depending on the segment, all
        /// joined by spaces. Exceptions, such as one from a non-numeric strike, are rethrown
        /// unchanged.
        /// </summary>
        public static string FormatScripDescForMW(Scrip scripDet)
        {
            string strsymbol;
            try
            {
                strsymbol = string.Empty;
                string strStrikePrice = string.Empty;
                string strExchangeName = scripDet.ExchangeName;
                int intMarketSegment = scripDet.ScripDet.MktSegId;
                string token = scripDet.ScripDet.Token;
                // The strike is formatted only when it is present and not "NA". Otherwise strStrikePrice
                // stays empty and an option row shows two spaces where the strike would be.
                if (!string.IsNullOrEmpty(scripDet.StrikePrice) && (scripDet.StrikePrice != "NA"))
                {
                    // A strike that already contains a decimal point is taken as preformatted and
                    // copied unchanged, so no scaling is applied.
                    if (scripDet.StrikePrice.IndexOf('.') != -1)
                    {
                        strStrikePrice = scripDet.StrikePrice;
                    }
                    else if (((intMarketSegment == 11) || ((intMarketSegment == 0x400) || ((intMarketSegment == 13) || ((intMarketSegment == 0x800) || ((intMarketSegment == 0x26) || (intMarketSegment == 0x10000000)))))) && scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Example: "1250000" / 10000 = 125, shown as "125.0000".
                        strStrikePrice = Convert.ToDouble((double)(Convert.ToDouble(scripDet.StrikePrice) / 10000.0)).ToString("0.0000");
                    }
                    else if (((intMarketSegment == 0x19) || (intMarketSegment == 0x10)) && scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // DecimalLocator is both the divisor and the input to
                        // CommonMethods.GetPriceFormatter, which chooses the display format. For
                        // DecimalLocator "100", "12500" becomes 125 before formatting.
                        strStrikePrice = Convert.ToDouble(Convert.ToDouble(scripDet.StrikePrice) / Convert.ToDouble(scripDet.DecimalLocator)).ToString(CommonMethods.GetPriceFormatter(Convert.ToInt32(scripDet.DecimalLocator)));
                    }
                    else
                    {
                        // All other cases, including non-option instruments, divide by 100:
                        // "12500" becomes 125, formatted with strZero. The result appears only if
                        // a later branch prints the strike.
                        strStrikePrice = Convert.ToDouble((double)(Convert.ToDouble(scripDet.StrikePrice) / 100.0)).ToString(strZero);
                    }
                }
                // Branches are tested in order and the first match wins. A segment that fails its
                // instrument-prefix test, such as segment 2 with an instrument starting with
                // neither FUT nor OPT, drops through to the final else.
                if ((intMarketSegment == 1) || (intMarketSegment == 3) || (intMarketSegment == 15) || (intMarketSegment == 0x11) || (intMarketSegment == 0x21))
                {
                    if ((intMarketSegment == 15) || (intMarketSegment == 0x11))
                    {
                        // Segments 15 and 0x11 print the fixed word EQUITIES in place of
                        // InstrumentName.
                        strsymbol = strExchangeName + " EQUITIES " + scripDet.Symbol + " " + scripDet.Series;
                    }
                    else
                    {
                        // Segments 1, 3 and 0x21 print InstrumentName followed by Series.
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.Series;
                    }
                }
                else if ((intMarketSegment == 2) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 2) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    // Option layout example: exchange "X", instrument "OPTIDX", symbol "ABC",
                    // expiry "E", strike "125.0000" and type "CE" give "X OPTIDX ABC E 125.0000
                    // CE". There are two spaces before the option type.
                    strsymbol = string.Concat(new object[] { strExchangeName, " ", scripDet.InstrumentName, " ", scripDet.Symbol, " ", scripDet.ExpiryDate, " ", strStrikePrice, "  ", scripDet.OptionType });
                }
                else if ((intMarketSegment == 4) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 4) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    strsymbol = string.Concat(new object[] { strExchangeName, " ", scripDet.InstrumentName, " ", scripDet.Symbol, " ", scripDet.ExpiryDate, " ", strStrikePrice, "  ", scripDet.OptionType });
                }
                else if ((intMarketSegment == 0x10) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 0x10) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    strsymbol = string.Concat(new object[] { strExchangeName, " ", scripDet.InstrumentName, " ", scripDet.Symbol, " ", scripDet.ExpiryDate, " ", strStrikePrice, "  ", scripDet.OptionType });
                }
                else if ((intMarketSegment == 6) || (intMarketSegment == 8) || (intMarketSegment == 20) || (intMarketSegment == 0x16) || (intMarketSegment == 0x1a) || (intMarketSegment == 0x8001) || (intMarketSegment == 0x10001) || (intMarketSegment == 0x40001))
                {
                    // These segments show only instrument and symbol, with no expiry even when one
                    // is set.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                else if ((intMarketSegment == 5) || (intMarketSegment == 7) || (intMarketSegment == 0x12))
                {
                    // Within segment 5, instruments starting with AUC omit the expiry. Segments 7
                    // and 0x12 always include it.
                    if ((intMarketSegment == 5) && scripDet.InstrumentName.StartsWith("AUC"))
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                    }
                    else
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                }
                else if (intMarketSegment == 9)
                {
                    // Segment 9 adds the expiry only for the exact instrument name FUTCOM, not for
                    // every name starting with FUT.
                    if (scripDet.InstrumentName == "FUTCOM")
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                    else
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                    }
                }
                else if (intMarketSegment == 10)
                {
                    // Segment 10 shows Series rather than an expiry.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.Series;
                }
                else if ((intMarketSegment == 12) || (intMarketSegment == 14) || (intMarketSegment == 0x27))
                {
                    // Segments 12, 14 and 0x27 show no expiry.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                else if ((intMarketSegment == 11) || (intMarketSegment == 0x400))
                {
                    if (scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Options in segments 11 and 0x400 receive the strike divided by 10000
                        // above, so they show four decimals.
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                    }
                    else
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                }
                else if ((intMarketSegment == 13) || (intMarketSegment == 0x800) || (intMarketSegment == 0x26) || (intMarketSegment == 0x10000000))
                {
                    if (scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                    }
                    else
                    {
                        strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                }
                else if (((intMarketSegment == 0x13) || (intMarketSegment == 0x8000) || (intMarketSegment == 0x15) || (intMarketSegment == 0x10000) || (intMarketSegment == 0x19) || (intMarketSegment == 0x40000)) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    // Among these segments, only 0x19 options get a strike scaled by
                    // DecimalLocator. The others in this group use the default division by 100.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if (((intMarketSegment == 0x13) || (intMarketSegment == 0x8000) || (intMarketSegment == 0x15) || (intMarketSegment == 0x10000) || (intMarketSegment == 0x19) || (intMarketSegment == 0x40000)) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                }
                else if ((intMarketSegment == 0x1f) || (intMarketSegment == 0x20))
                {
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                else if (intMarketSegment == 0x1b)
                {
                    // Segment 0x1b always includes the expiry, whatever the instrument name.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if (intMarketSegment == 0x1c)
                {
                    // Segment 0x1c prints the fixed word COM in place of InstrumentName.
                    strsymbol = strExchangeName + " COM " + scripDet.Symbol;
                }
                else
                {
                    // Default layout for any segment not matched above. This includes segments
                    // whose branches required a FUT or OPT prefix that the instrument lacks.
                    strsymbol = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strsymbol;
        }

        /// <summary>
        /// Builds the shorter market-inquiry description. Most layouts drop the exchange name and
        /// instrument and keep the symbol plus series, expiry or strike details. Strike scaling
        /// differs from FormatScripDescForMW for some segments, so the two methods can show
        /// different strikes for the same scrip.
        /// </summary>
        public static string FormatScripDescMktInquiry(Scrip scripDet)
        {
            string strsymbol;
            try
            {
                strsymbol = string.Empty;
                string strStrikePrice = string.Empty;
                string exchangeName = scripDet.ExchangeName;
                int intMarketSegment = scripDet.ScripDet.MktSegId;
                string token = scripDet.ScripDet.Token;
                if (!string.IsNullOrEmpty(scripDet.StrikePrice) && (scripDet.StrikePrice != "NA"))
                {
                    if (scripDet.StrikePrice.IndexOf('.') != -1)
                    {
                        strStrikePrice = scripDet.StrikePrice;
                    }
                    else if (((intMarketSegment == 11) || (intMarketSegment == 0x400)) && scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Only segments 11 and 0x400 divide by 10000 here.
                        strStrikePrice = Convert.ToDouble((double)(Convert.ToDouble(scripDet.StrikePrice) / 10000.0)).ToString("0.0000");
                    }
                    else if (((intMarketSegment == 13) || ((intMarketSegment == 0x800) || ((intMarketSegment == 0x26) || (intMarketSegment == 0x10000000)))) && scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Example: strike "8250000" with DecimalLocator "10000000" gives 8250000 ×
                        // 100 / 10000000 = 82.5, shown as "82.5000". A non-numeric DecimalLocator
                        // throws and is rethrown.
                        strStrikePrice = Convert.ToDouble((double)(Convert.ToDouble(scripDet.StrikePrice) * 100.0 / Convert.ToDouble(scripDet.DecimalLocator))).ToString("0.0000");
                    }
                    else if ((intMarketSegment == 0x19) && scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Unlike the market-watch formatter, segment 0x10 is not scaled by
                        // DecimalLocator here. Its options fall to the division by 100 below.
                        strStrikePrice = Convert.ToDouble(Convert.ToDouble(scripDet.StrikePrice) / Convert.ToDouble(scripDet.DecimalLocator)).ToString(CommonMethods.GetPriceFormatter(Convert.ToInt32(scripDet.DecimalLocator)));
                    }
                    else
                    {
                        strStrikePrice = Convert.ToDouble((double)(Convert.ToDouble(scripDet.StrikePrice) / 100.0)).ToString(strZero);
                    }
                }
                // Equity-type segments show only symbol and series, for example "ABC S".
                if (((intMarketSegment == 1) || ((intMarketSegment == 3) || ((intMarketSegment == 15) || (intMarketSegment == 0x11)))) || (intMarketSegment == 0x21))
                {
                    if ((intMarketSegment == 15) || (intMarketSegment == 0x11))
                    {
                        strsymbol = scripDet.Symbol + " " + scripDet.Series;
                    }
                    else
                    {
                        strsymbol = scripDet.Symbol + " " + scripDet.Series;
                    }
                }
                else if (((intMarketSegment == 2) || (intMarketSegment == 0x15) || (intMarketSegment == 0x13) || (intMarketSegment == 0x19)) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    // Segments 2, 0x15, 0x13 and 0x19 share one futures layout here: symbol, then
                    // expiry.
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if (((intMarketSegment == 2) || (intMarketSegment == 0x15) || (intMarketSegment == 0x13) || (intMarketSegment == 0x19)) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    // Options keep the two-space gap before the option type, giving "ABC E K  CE"
                    // where K is the formatted strike.
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                }
                else if ((intMarketSegment == 4) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 4) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                }
                else if ((intMarketSegment == 0x10) && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 0x10) && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                }
                else if ((((intMarketSegment == 6) || ((intMarketSegment == 8) || ((intMarketSegment == 0x16) || (intMarketSegment == 0x1a)))) || (intMarketSegment == 20)) || (intMarketSegment == 0x1c))
                {
                    // Segment 0x1c, which the market-watch formatter prints with COM, shows symbol
                    // and series here.
                    strsymbol = scripDet.Symbol + " " + scripDet.Series;
                }
                else if (((intMarketSegment == 5) || ((intMarketSegment == 7) || (intMarketSegment == 0x12))) || (intMarketSegment == 0x1b))
                {
                    // Segment 0x1b joins 5, 7 and 0x12 here and always shows symbol plus expiry.
                    // Segment 5 instruments starting with AUC also get an expiry in this view.
                    strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                }
                else if ((intMarketSegment == 9) || (intMarketSegment == 10))
                {
                    // Segment 10 shares segment 9's rule here, so it shows series in market watch
                    // but symbol, or symbol plus expiry, in this view.
                    if (scripDet.InstrumentName == "FUTCOM")
                    {
                        strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                    else
                    {
                        // Any other instrument in these two segments shows the symbol alone.
                        strsymbol = scripDet.Symbol;
                    }
                }
                else if (((intMarketSegment == 12) || (intMarketSegment == 14)) || (intMarketSegment == 0x27))
                {
                    strsymbol = scripDet.Symbol;
                }
                else if ((intMarketSegment == 11) || (intMarketSegment == 0x400))
                {
                    if (scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                    }
                    else
                    {
                        strsymbol = scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                }
                else if ((intMarketSegment == 13) || ((intMarketSegment == 0x800) || ((intMarketSegment == 0x26) || (intMarketSegment == 0x10000000))))
                {
                    if (scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        // Only this segment group keeps InstrumentName in the inquiry text.
                        strsymbol = scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType;
                    }
                    else
                    {
                        strsymbol = scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate;
                    }
                }
                else if ((intMarketSegment == 0x1f) || (intMarketSegment == 0x20))
                {
                    // This branch and the default both include the exchange name, unlike the other
                    // inquiry layouts.
                    strsymbol = exchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                else
                {
                    strsymbol = exchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strsymbol;
        }

        /// <summary>
        /// Maps market-status flag strings to a label, checking in priority order: AMO flag, then
        /// extended flag, then the normal-market code. A "1" in strAMOMktValue therefore wins even
        /// when the normal market reports "1". Null or unrecognised values fall through to
        /// "Unavailable".
        /// </summary>
        public static string GetMSDesc(string strNormalMktValue, string strAMOMktValue, string strExtendedMkt, int intMarketSegmentId)
        {
            string str = string.Empty;
            if (strAMOMktValue == "1")
            {
                str = "AMO";
                return str;
            }
            if (strExtendedMkt == "1")
            {
                // Example: extended flag "1" with segment 5 gives "Special"; with any other
                // segment it gives "Extended Market".
                str = (intMarketSegmentId == 5) ? "Special" : "Extended Market";
                return str;
            }
            if (strNormalMktValue == "1")
            {
                str = "Open";
                return str;
            }
            // Codes "2" and "5" both read as Close.
            if ((strNormalMktValue == "2") || (strNormalMktValue == "5"))
            {
                str = "Close";
                return str;
            }
            if (strNormalMktValue == "0")
            {
                // Pre-open is reported only for segments 1, 2, 3, 4, 15, 0x21, 0x1f and 0x20. The
                // same code on any other segment reads as Unavailable. Code "3" below uses the
                // same segment set.
                if (((intMarketSegmentId == 1) || ((intMarketSegmentId == 2) || ((intMarketSegmentId == 3) || ((intMarketSegmentId == 4) || ((intMarketSegmentId == 15) || ((intMarketSegmentId == 0x21) || (intMarketSegmentId == 0x1f))))))) || (intMarketSegmentId == 0x20))
                {
                    str = "Pre Open";
                    return str;
                }
                str = "Unavailable";
                return str;
            }
            if (strNormalMktValue == "3")
            {
                if (((intMarketSegmentId == 1) || ((intMarketSegmentId == 2) || ((intMarketSegmentId == 3) || ((intMarketSegmentId == 4) || ((intMarketSegmentId == 15) || ((intMarketSegmentId == 0x21) || (intMarketSegmentId == 0x1f))))))) || (intMarketSegmentId == 0x20))
                {
                    str = "Pre Open Ended";
                    return str;
                }
                str = "Unavailable";
                return str;
            }
            if (strNormalMktValue == "4")
            {
                str = "Post Closing";
                return str;
            }
            // Codes "6" and "7" have a meaning only for segment 0x1f. Elsewhere they reach the
            // final Unavailable.
            if ((strNormalMktValue == "6") && (intMarketSegmentId == 0x1f))
            {
                str = "Pre Closing";
                return str;
            }
            if ((strNormalMktValue == "7") && (intMarketSegmentId == 0x1f))
            {
                str = "Closing";
                return str;
            }
            str = "Unavailable";
            return str;
        }

        /// <summary>
        /// Builds one status entry for each exchange permission that User.ExchangeAllowed marks
        /// "ON", in the fixed order of the checks below. Each value read from dcMktStatus is also
        /// stored in a static MktStatusInfo field, which keeps it after the call returns.
        /// Permission keys and status keys differ: permission "8" reads status key "3", "16" reads
        /// "5", and so on.
        /// </summary>
        public static List<MktStatusResponse> ReturnMktStatusList(Dictionary<string, string> dcMktStatus)
        {
            List<MktStatusResponse> list = new List<MktStatusResponse>();
            // The indexers throw KeyNotFoundException when a permission key is absent from
            // User.ExchangeAllowed, or when an enabled exchange's status key is absent from
            // dcMktStatus. Only "19" and "100" in the block for permission "8", and "38" below,
            // are checked before reading.
            if (User.ExchangeAllowed["1"] == "ON")
            {
                MktStatusInfo.NSEEQStatus = dcMktStatus["1"];
                list.Add(AddToList("1", "NSE CASH", MktStatusInfo.NSEEQStatus));
            }
            if (User.ExchangeAllowed["2"] == "ON")
            {
                MktStatusInfo.NSEFAOStatus = dcMktStatus["2"];
                list.Add(AddToList("2", "NSE DERIVATIVES", MktStatusInfo.NSEFAOStatus));
            }
            if (User.ExchangeAllowed["8"] == "ON")
            {
                MktStatusInfo.BSEEQStatus = dcMktStatus["3"];
                // If "19" or "100" is missing, the entry below is built from whatever the
                // MktStatusInfo field already held, possibly a value from an earlier call.
                if (dcMktStatus.ContainsKey("19"))
                {
                    MktStatusInfo.BSESPOSStatus = dcMktStatus["19"];
                }
                if (dcMktStatus.ContainsKey("100"))
                {
                    MktStatusInfo.BSEPCAStatus = dcMktStatus["100"];
                }
                list.Add(AddToList("3", "BSE CASH", MktStatusInfo.BSEEQStatus));
                // This one permission adds three entries, with ids "3", "_3" and "-3".
                list.Add(AddToList("_3", "BSE Special PreOpen", MktStatusInfo.BSESPOSStatus));
                list.Add(AddToList("-3", "BSE Periodic Call Auction", MktStatusInfo.BSEPCAStatus));
            }
            if (User.ExchangeAllowed["4"] == "ON")
            {
                MktStatusInfo.BSEFAOStatus = dcMktStatus["4"];
                list.Add(AddToList("4", "BSE DERIVATIVES", MktStatusInfo.BSEFAOStatus));
            }
            if (User.ExchangeAllowed["16"] == "ON")
            {
                MktStatusInfo.MCXStatus = dcMktStatus["5"];
                list.Add(AddToList("5", "MCX FUTURES", MktStatusInfo.MCXStatus));
            }
            if (User.ExchangeAllowed["64"] == "ON")
            {
                MktStatusInfo.NCDEXStatus = dcMktStatus["7"];
                list.Add(AddToList("7", "NCDEX FUTURES", MktStatusInfo.NCDEXStatus));
            }
            if (User.ExchangeAllowed["256"] == "ON")
            {
                MktStatusInfo.NSELStatus = dcMktStatus["9"];
                list.Add(AddToList("9", "NSEL SPTCOM", MktStatusInfo.NSELStatus));
            }
            if (User.ExchangeAllowed["1024"] == "ON")
            {
                MktStatusInfo.MCXSXCurrStatus = dcMktStatus["11"];
                list.Add(AddToList("11", "MCXSX CURRENCY", MktStatusInfo.MCXSXCurrStatus));
            }
            if (User.ExchangeAllowed["2048"] == "ON")
            {
                MktStatusInfo.NSECDSStatus = dcMktStatus["13"];
                list.Add(AddToList("13", "NSECDS", MktStatusInfo.NSECDSStatus));
            }
            if (User.ExchangeAllowed["268435456"] == "ON")
            {
                // Same pattern: an absent "38" leaves the previous BSECDXStatus value in the list.
                if (dcMktStatus.ContainsKey("38"))
                {
                    MktStatusInfo.BSECDXStatus = dcMktStatus["38"];
                }
                list.Add(AddToList("38", "BSECDS", MktStatusInfo.BSECDXStatus));
            }
            if (User.ExchangeAllowed["512"] == "ON")
            {
                MktStatusInfo.MCXSXEQStatus = dcMktStatus["15"];
                list.Add(AddToList("15", "MCXSX CASH", MktStatusInfo.MCXSXEQStatus));
            }
            if (User.ExchangeAllowed["4096"] == "ON")
            {
                MktStatusInfo.MCXSXFAOStatus = dcMktStatus["16"];
                list.Add(AddToList("16", "MCXSX DERIVATIVES", MktStatusInfo.MCXSXFAOStatus));
            }
            if (User.ExchangeAllowed["8192"] == "ON")
            {
                MktStatusInfo.DSEEQStatus = dcMktStatus["17"];
                list.Add(AddToList("17", "DSE EQUITIES", MktStatusInfo.DSEEQStatus));
            }
            if (User.ExchangeAllowed["16384"] == "ON")
            {
                MktStatusInfo.NMCEStatus = dcMktStatus["18"];
                list.Add(AddToList("18", "NMCE FUTURES", MktStatusInfo.NMCEStatus));
            }
            if (User.ExchangeAllowed["32768"] == "ON")
            {
                // Status key "19" is also read in the block for permission "8". Here it is read
                // without a presence check.
                MktStatusInfo.UCXStatus = dcMktStatus["19"];
                list.Add(AddToList("19", "UCX FUTURES", MktStatusInfo.UCXStatus));
            }
            if (User.ExchangeAllowed["65536"] == "ON")
            {
                MktStatusInfo.DGCXStatus = dcMktStatus["21"];
                list.Add(AddToList("21", "DGCX", MktStatusInfo.DGCXStatus));
            }
            if (User.ExchangeAllowed["262144"] == "ON")
            {
                MktStatusInfo.BFXStatus = dcMktStatus["25"];
                list.Add(AddToList("25", "BFX", MktStatusInfo.BFXStatus));
            }
            if (User.ExchangeAllowed["536870912"] == "ON")
            {
                MktStatusInfo.OFSStatus = dcMktStatus["33"];
                list.Add(AddToList("33", "NSE-OTS", MktStatusInfo.OFSStatus));
            }
            if (User.ExchangeAllowed["524288"] == "ON")
            {
                MktStatusInfo.DFMEQStatus = dcMktStatus["31"];
                list.Add(AddToList("31", "DFM CASH", MktStatusInfo.DFMEQStatus));
            }
            if (User.ExchangeAllowed["1048576"] == "ON")
            {
                MktStatusInfo.ADXEQStatus = dcMktStatus["32"];
                list.Add(AddToList("32", "ADX CASH", MktStatusInfo.ADXEQStatus));
            }
            if (User.ExchangeAllowed["2097152"] == "ON")
            {
                MktStatusInfo.GBOTStatus = dcMktStatus["27"];
                // This label comes from Constants rather than a string literal.
                list.Add(AddToList("27", Constants.C_S_GBOT_FUTURES_DESC, MktStatusInfo.GBOTStatus));
            }
            return list;
        }

        /// <summary>
        /// Removes exactly one trailing "|": "a||" becomes "a|", and "" is returned unchanged. A
        /// null source throws NullReferenceException, which FindValue catches.
        /// </summary>
        public static string RemoveFieldDelimiter(string strSource)
        {
            if (strSource.EndsWith("|"))
            {
                strSource = strSource.Substring(0, strSource.Length - 1);
            }
            return strSource;
        }
    }
}
