/*
 * Turns integer-scaled price strings into display text, picks numeric format strings from a market
 * segment id and a divisor text (the "decimal locator"), and groups digits for display;
 * GetFormattedPrice chains these as ConvertToRe, then GetPriceFormatter, then FormatNumber. The
 * other helpers are independent lookups and arithmetic: trend text both ways, date text from a
 * count of seconds, decimal-place checks, validity and product-type codes, disclosed-quantity
 * rules, mark-to-market sums, scaling prices back up by the locator, and mapping exchange and
 * instrument names to segment id strings. The class keeps no mutable state, and FormatNumber alone
 * reads a user preference. Most string helpers catch exceptions and return "0.00" or an empty
 * string, while the quantity and MTM helpers let exceptions reach the caller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.DataGrid;
using C1.Silverlight.DataGrid.Filters;
using IxtaVel.API;
using GalaSoft.MvvmLight;
using IxtaVel.Controls.SettingsEditor;

namespace IxtaVel.Trading
{
    public static partial class TradingMethods
    {
        /// <summary>
        /// Serves both as the fallback result when a conversion fails and as a custom format string
        /// with two fixed decimals, so GetPriceFormatter can return it directly as a formatter.
        /// </summary>
        public const string strZero = "0.00";
        #region Method for converting string price in double to a string price in Rs



        /// <summary>
        /// Method For converting to Rupees,paisa
        /// </summary>
        /// <param name="strPrice">paisa</param>
        /// <returns>Rupees</returns>
        public static string ConvertToRe(string strPrice)
        {
            try
            {
                // Always divides by 100 and shows two decimals: "12345" gives "123.45" and "5"
                // gives "0.05". Parsing uses the current culture, and text that doesn't parse
                // lands in the catch and returns "0.00".
                if (string.IsNullOrEmpty(strPrice)) return strZero; //return if null
                string strPrice1 = strZero;

                strPrice1 = Convert.ToDouble(Convert.ToDouble(strPrice) / 100).ToString("#0.00");
                return strPrice1;
            }
            catch
            {
                return strZero;
            }
        }

        public static string ConvertToRe(string strPrice, int intMktSegId, string strDecimalLoc)
        {
            try
            {
                // A null or empty price returns "0.00" before the locator is examined; anything
                // else is divided by a locator chosen from the segment id and the supplied text.
                if (string.IsNullOrEmpty(strPrice)) return strZero; //return if null
                string strPrice1 = strZero;
                // A "0" locator is replaced per segment group, and the groups are tested in order,
                // so segment 16, which is in both the first and third lists, only takes this
                // branch: it gets "100", which the next test then leaves alone. A null locator
                // throws at Trim in these three branches and returns "0.00".
                if (intMktSegId == 1024 || intMktSegId == 1025 || intMktSegId == 11 || intMktSegId == 268435457 || intMktSegId == 16)
                {
                    if (intMktSegId == 16 && strDecimalLoc.Trim() == "0") strDecimalLoc = "100";
                    if (strDecimalLoc.Trim() == "0") strDecimalLoc = "10000";
                }
                else if (intMktSegId == 2048 || intMktSegId == 268435456 || intMktSegId == 2049 || intMktSegId == 13 || intMktSegId == 14)
                {
                    // Here a "0" locator becomes ten million, so "123456789" divides to 12.3456789
                    // and, with the "0.0000" formatter this locator selects, shows as "12.3457".
                    if (strDecimalLoc.Trim() == "0") strDecimalLoc = "10000000";
                }
                else if (intMktSegId == 262144 || intMktSegId == 262145 || intMktSegId == 25 || intMktSegId == 26 || intMktSegId == 512 || intMktSegId == 4096 || intMktSegId == 15 || intMktSegId == 16 || intMktSegId == 524288 || intMktSegId == 1048576 || intMktSegId == 2097152)
                {
                    if (strDecimalLoc.Trim() == "0") strDecimalLoc = "100";
                }
                else strDecimalLoc = "100";
                // Uses the already adjusted locator, so the formatter sees the same divisor as the
                // division below. Example: segment 1024 with price "1234567" and locator "0" takes
                // "10000", the formatter returns "0.0000", and the result is "123.4567".
                string strFormatter = GetPriceFormatter(strDecimalLoc, intMktSegId);
                // Every segment from the three lists above appears here except 2097152, and
                // segments 12, 38 and 39 arrive with the forced "100". A locator left empty by the
                // branches above fails to parse here and returns "0.00".
                if (intMktSegId == 11 || intMktSegId == 12 || intMktSegId == 13 || intMktSegId == 14 || intMktSegId == 38 || intMktSegId == 39 || intMktSegId == 1024 || intMktSegId == 1025 || intMktSegId == 2048 || intMktSegId == 2049 || intMktSegId == 268435456 || intMktSegId == 268435457 || intMktSegId == 262144 || intMktSegId == 262145 || intMktSegId == 25 || intMktSegId == 26 || intMktSegId == 512 || intMktSegId == 4096 || intMktSegId == 15 || intMktSegId == 16 || intMktSegId == 524288 || intMktSegId == 1048576)
                    strPrice1 = Convert.ToDouble(Convert.ToDouble(strPrice) / Convert.ToDouble(strDecimalLoc)).ToString(strFormatter);
                else if (!String.IsNullOrEmpty(strDecimalLoc) && strDecimalLoc.Trim() != "0")
                {
                    // Reached by segment 2097152 and by every segment forced to "100"; locator
                    // text that isn't a number throws and returns "0.00".
                    strPrice1 = Convert.ToDouble(Convert.ToDouble(strPrice) / Convert.ToDouble(strDecimalLoc)).ToString(strFormatter);
                }
                else strPrice1 = Convert.ToDouble(Convert.ToDouble(strPrice) / 100).ToString(strFormatter);
                return strPrice1;
            }
            catch
            {
                return strZero;
            }
        }

        #endregion

        #region Method for getting price formatter
        /// <summary>
        /// Method for getting price formatter
        /// </summary>
        /// <param name="strDecimalLocator">decimal value</param>
        /// <param name="intMktSegId">mkt seg id</param>
        /// <returns>formatter string</returns>
        public static string GetPriceFormatter(string strDecimalLocator, int intMktSegId)
        {
            // Any exception, such as a null locator reaching Trim or Equals, or a locator that
            // isn't an integer reaching Convert.ToInt32, returns "0.00".
            try
            {
                // Returns a custom numeric format string ("0.00", "0.000" or "0.0000") or whatever
                // the shared CommonMethods helper gives for the locator parsed as an integer. In
                // this first group a "0" locator becomes "10000" (segment 16 becomes "100"); then
                // "100" gives two decimals, "10000" or "10000000" give four, and any other text
                // gives two.
                if (intMktSegId == 1024 || intMktSegId == 1025 || intMktSegId == 11 || intMktSegId == 12 || intMktSegId == 13 || intMktSegId == 14 ||
                     intMktSegId == 2048 || intMktSegId == 2049 || intMktSegId == 268435456 || intMktSegId == 268435457 || intMktSegId == 16)
                {
                    if (intMktSegId == 16 && strDecimalLocator.Trim() == "0") strDecimalLocator = "100";
                    if (strDecimalLocator.Trim() == "0") strDecimalLocator = "10000";

                    if (strDecimalLocator.Equals("100")) return strZero;
                    else if (strDecimalLocator.Equals("10000") || strDecimalLocator.Equals("10000000")) return "0.0000";
                    else return strZero;
                }
                else if (intMktSegId == 262144 || intMktSegId == 262145)
                {
                    // Segments 262144 and 262145 get three decimals for "1000" and four for
                    // "10000"; a "0" is not substituted here and falls to two.
                    if (strDecimalLocator.Equals("1000")) return "0.000";
                    if (strDecimalLocator.Equals("10000")) return "0.0000";
                    else return strZero;
                }
                else if (intMktSegId == 524288 || intMktSegId == 1048576)
                {
                    // For 524288 and 1048576 only "1000" gives three decimals; every other
                    // locator, "10000" included, gives two.
                    if (strDecimalLocator.Equals("100")) return strZero;
                    else if (strDecimalLocator.Equals("1000")) return "0.000";
                    else return strZero;
                }
                else if (intMktSegId == 512 || intMktSegId == 4096)
                {
                    // A "0" locator for 512 and 4096 gives two decimals without calling the shared
                    // helper; any other locator is parsed as an integer and handed to it.
                    if (strDecimalLocator.Trim() == "0") return strZero;
                    else return IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(strDecimalLocator));
                }
                else if (strDecimalLocator.Equals("10000000"))
                {
                    // For segments outside every group above, "10000000" is answered here with
                    // four decimals before the shared helper could see it.
                    return "0.0000";
                }
                else if (!String.IsNullOrEmpty(strDecimalLocator) && strDecimalLocator.Trim() != "0")
                {
                    // Remaining locators that are neither empty nor "0" go to the shared helper;
                    // empty or "0" falls through to two decimals.
                    return IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(strDecimalLocator));
                }
                else return strZero;
            }
            catch
            {
                return strZero;
            }
        }

        public static ValueSeparatorConverter GetFormatString(string columnID)
        {
            // Returns a fresh ValueSeparatorConverter for the columns the switch lists and null
            // for all others. Matching is exact and case-sensitive, and the listed keys mix
            // numeric id strings, underscore-prefixed ids and header captions. A null id matches
            // no case, goes to default and returns null.
            ValueSeparatorConverter objValueSeparatorConverter = new ValueSeparatorConverter();
            switch (columnID)
            {
                // Ids and captions share one case block, so adding a column to the converted set
                // needs only another label; a caption that differs in spacing or punctuation, such
                // as "Prev.Close" next to "Prev. Close", needs its own label.
                case "14":
                case "15":
                case "475":
                case "34":
                case "487":
                case "993":
                case "995":
                case "998":
                case "_998":
                case "_995":
                case "_993":
                case "_991":
                case "Prev.Close":
                case "254":
                case "21":
                case "71":
                case "901":
                case "991":
                case "LTP":
                case "Close Price":
                case "% Change":
                case "Total Traded Value":
                case "Prev. Close":
                case "Capitalization (in Lacs)":
                case "Volume (in 000's)":
                case "Value (in Lacs)":
                case "Buy Price":
                case "Sell Price":
                case "8":
                case "6":
                case "997":
                case "994":
                case "996":
                case "Open":
                case "High":
                case "Low":
                case "Close":
                case "ATP":
                case "nAmount":
                case "Collateral Price":
                case "Collateral Value":
                case "SAR Security Collateral":
                case "Total Security Collateral":
                case "Avg Hair Cut %":
                case "DP Collateral HairCut %":
                case "SAR Collateral Haircut %":
                case "CFS Haircut %":
                case "POOL Collateral Haircut %":
                case "CFS Value":
                case "Buy Avg Price":
                case "Gain / Loss":
                case "Market Value (DP + Pool + SAR)":
                case "LTQ":
                case "Amount":
                case "nLTP":
                case "nFreeORSettledHolding":
                case "nObligationHolding":
                case "nTodayBuying":
                case "nTodaySelling":
                case "nCurrentValue":
                case "nNetAvailable":
                case "Total Limit":
                case "Utilized Margin":
                case "Margin Utilized":
                case "Net Available":
                case "Booked P & L":
                case "MTM P & L":
                case "Exposure Margin":
                case "Total Traded Quantity":
                case "Total Traded Qty":
                case "12":
                case "250":
                case "13":
                case "2":
                case "5":
                case "DP Collateral Qty":
                case "POOL Collateral Qty":
                case "SAR Collateral Qty":
                case "DP CFS Qty":
                case "POOL CFS Qty":
                case "SAR CFS Qty":
                case "Volume":
                case "Available balance":
                case "Utilized max margin":
                case "ADX EQ":
                case "DFM EQ":
                case "DGCX":
                case "Deposit":
                case "Gross Exposure":
                case "Net Purchase":
                case "Net Sale Exposure":
                case "Net Premium Exposure":
                case "Net Write Exposure":
                case "Net Position":
                case "MTM":
                case "Margin":
                case "Turnover":
                case "Notional Deposit":
                case "Misc. Deposit":
                case "Manual Collateral":
                case "DP Pledged Collateral":
                case "Pool Pledged Collateral":
                case "Maximum Collateral Limit":
                case "Maximum CFS Limit":
                case "Option CFS":
                case "Maximum Option CFS Limit":
                case "Str.Price":
                case "Pending Qty.":
                case "Total Qty.":
                case "Disc Qty":
                case "Trigger Price":
                case "Price":
                case "Holding Value":
                case "Holding Qty.":
                case "Hold Avg. Price":
                case "Order Buy Qty.":
                case "Ord. Sell Qty.":
                case "Traded Buy Qty.":
                case "Avg. Buy Price":
                case "Traded Sell Qty.":
                case "Avg. Sell Price":
                case "Net Qty.":
                case "Blocked":
                case "Free balance":
                case "Buy Value":
                case "Curr. Value":
                case "Gain/Loss":
                case "Flat Value":
                case "Min. Flat Value":
                case "Lot Size":
                case "Initial Margin Long":
                case "Initial Margin Short":
                case "Special Long Margin":
                case "Special Short Margin":
                case "Total Margin Long":
                case "Total Margin Short":
                case "Total Future Value Long":
                case "Total Future Value Short":
                    // Each call builds a new converter instance; none is cached or shared between
                    // columns.
                    return objValueSeparatorConverter;
                default:
                    // Any unlisted id, including one that differs only in letter case, returns
                    // null.
                    return null;

            }
        }

        #endregion

        #region Method for getting price formatter depending on mkt seg, exchange name
        /// <summary>
        /// Method for getting price formatter depending on mkt seg, exchange name
        /// </summary>
        /// <param name="strDecimalLocator">decimal value</param>
        /// <param name="intMktSegId">mkt seg id</param>
        /// <param name="strInstName">inst name</param>
        /// <returns>formatter string</returns>
        public static string GetPriceFormatter(string strDecimalLocator, int intMktSegId, string strInstName)
        {
            // Exceptions, including a null locator or a non-integer one passed to Convert.ToInt32,
            // return "0.00".
            try
            {
                // Follows the two-argument overload's first group, with one addition below: after
                // the "0" substitution, an instrument name of exactly "INDEX" resets the locator
                // to "100".
                if (intMktSegId == 1024 || intMktSegId == 1025 || intMktSegId == 11 || intMktSegId == 12 || intMktSegId == 13 || intMktSegId == 14 ||
                     intMktSegId == 2048 || intMktSegId == 2049 || intMktSegId == 268435456 || intMktSegId == 268435457 || intMktSegId == 16)
                {
                    if (intMktSegId == 16 && strDecimalLocator.Trim() == "0") strDecimalLocator = "100";
                    if (strDecimalLocator.Trim() == "0") strDecimalLocator = "10000";
                    // For segments 2049, 14 and 268435457 this override gives "0.00" even when a
                    // locator such as "10000" was supplied, because it runs after the substitution
                    // and before the comparisons.
                    if ((intMktSegId == 2049 || intMktSegId == 14 || intMktSegId == 268435457 || intMktSegId == 39) && strInstName == "INDEX") strDecimalLocator = "100";

                    if (strDecimalLocator.Equals("100")) return strZero;
                    else if (strDecimalLocator.Equals("10000") || strDecimalLocator.Equals("10000000")) return "0.0000";
                    else return strZero;
                }
                else if (intMktSegId == 262144 || intMktSegId == 262145)
                {
                    if (strDecimalLocator.Equals("1000")) return "0.000";
                    if (strDecimalLocator.Equals("10000")) return "0.0000";
                    else return strZero;
                }
                else if (intMktSegId == 1048576 || intMktSegId == 524288)
                {
                    // Unlike the two-argument overload, "10000" gives four decimals here for
                    // 524288 and 1048576.
                    if (strDecimalLocator.Equals("1000")) return "0.000";
                    else if (strDecimalLocator.Equals("100")) return strZero;
                    else if (strDecimalLocator.Equals("10000")) return "0.0000";
                    else return strZero;
                }
                else if (intMktSegId == 512 || intMktSegId == 4096)
                {
                    // There is no "0" test for 512 and 4096 here, so a "0" locator is passed to
                    // the shared helper as 0.
                    return IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(strDecimalLocator));
                }
                else if (!String.IsNullOrEmpty(strDecimalLocator) && strDecimalLocator != "0")
                {
                    // Other segments have no "10000000" case here, so that locator also goes to
                    // the shared helper; empty or "0" falls through to two decimals.
                    return IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(strDecimalLocator));
                }
                else return strZero;
            }
            catch
            {
                return strZero;
            }
        }
        #endregion

        /// <summary>
        /// The trend text that the tickers' change callbacks read: "+x" for a rise, "-x" for a
        /// fall and "=" for no change.
        /// </summary>
        public static string ToTrendText(double value)
        {
            // Invariant culture keeps "." as the decimal point in every locale, and the pattern
            // shows up to ten decimals without trailing zeros: 1.5 gives "+1.5", -2 gives "-2" and
            // 0 gives "=". NaN fails both comparisons and also gives "=", and a positive value
            // below the tenth decimal rounds in the text, so 1e-12 gives "+0".
            string strValue = value.ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture);
            return value > 0 ? "+" + strValue : value < 0 ? strValue : "=";
        }

        /// <summary>
        /// The number of a trend text; 0 for a bare sign or no text.
        /// </summary>
        public static double FromTrendText(object value)
        {
            double dblValue;
            // TryParse leaves the result at 0 when parsing fails, so "=", a lone sign, null and
            // any object that isn't a string all read as 0. Float style accepts a leading sign and
            // an exponent, so "+1.5" gives 1.5, and the invariant culture matches ToTrendText so
            // its texts read back.
            double.TryParse(value as string, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dblValue);
            return dblValue;
        }

        #region Method to get the formatted price to be diplayed on screen
        /// <summary>
        /// Method to get the formatted price to be diplayed on screen
        /// </summary>
        /// <param name="price">string price</param>
        /// <param name="mktSegId">intMktSegId</param>
        /// <param name="decimalLoc">decimalLoc</param>
        /// <returns>string</returns>
        public static string GetFormattedPrice(string price, int mktSegId, string decimalLoc)
        {
            // Returns the unscaled, digit-grouped price, or "0.00" on any failure; the decimal
            // count chosen below steers FormatNumber, while ConvertToRe has already rounded with
            // its own formatter.
            string sValue = "###";
            try
            {
                // Two decimals unless a segment rule below changes it.
                Int32 iDecimalCount = 2;

                // An empty locator is treated as "0" so the rules below and ConvertToRe see the
                // same value; a null locator throws here and yields "0.00".
                if (decimalLoc.Length == 0) decimalLoc = "0";
                if (mktSegId == 1024 || mktSegId == 1025 || mktSegId == 11 || mktSegId == 13 || mktSegId == 14 ||
                    mktSegId == 2048 || mktSegId == 2049 || mktSegId == 268435456 ||
                     mktSegId == 268435457 || mktSegId == 16)
                {
                    if (mktSegId == 16 && decimalLoc.Trim() == "0") iDecimalCount = 2;
                    // In this group a "0", "10000" or "10000000" locator gives four decimals and
                    // any other keeps two.
                    if (decimalLoc.Trim() == "0" || decimalLoc.Trim() == "10000" || decimalLoc.Trim() == "10000000") iDecimalCount = 4;
                }
                else if (mktSegId == 262144 || mktSegId == 262145)
                {
                    // For 262144 and 262145, "1000" gives three decimals, "10000" four and
                    // anything else two.
                    if (decimalLoc.Trim() == "1000") iDecimalCount = 3;
                    else if (decimalLoc.Trim() == "10000") iDecimalCount = 4;
                    else iDecimalCount = 2;
                }
                else if (mktSegId == 524288 || mktSegId == 1048576)
                {
                    // For 524288 and 1048576 only "1000" gives three decimals.
                    if (decimalLoc.Trim() == "100") iDecimalCount = 2;
                    else if (decimalLoc.Trim() == "1000") iDecimalCount = 3;
                    else iDecimalCount = 2;
                }
                else if (mktSegId == 512 || mktSegId == 4096)
                {
                    // The decimal count is read from the shared helper's format text by dropping
                    // its first character and parsing the rest as an integer; if that text doesn't
                    // parse, the catch returns "0.00".
                    iDecimalCount = Convert.ToInt32(IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(decimalLoc)).Substring(1));
                }
                else if (decimalLoc != "0")
                {
                    // Other segments use the same helper only for a locator other than "0"; with
                    // "0" they keep two decimals.
                    iDecimalCount = Convert.ToInt32(IxtaVel.Common.CommonMethods.GetPriceFormatter(Convert.ToInt32(decimalLoc)).Substring(1));
                }
                // ConvertToRe returns "0.00" on its own failures, and its text is parsed back with
                // the current culture and regrouped. Example: price "1234567", segment 1024,
                // locator "10000" gives "123.4567" here and a count of 4, so FormatNumber shows
                // 123.4567 with its integer part grouped.
                sValue = ConvertToRe(price, mktSegId, decimalLoc);
                sValue = FormatNumber(Convert.ToDouble(sValue), iDecimalCount);
            }
            catch
            {
                sValue = strZero;
            }
            return sValue;
        }
        #endregion

        /// <summary>
        /// Format a date given in seconds since 01/01/1980
        /// </summary>
        /// <param name="dblDateTimeinSeconds">seconds since 01/01/1980</param>
        /// <param name="strFormatString">date format</param>
        /// <returns>formatted date in upper case</returns>
        public static string FormatDate(double dblDateTimeinSeconds, string strFormatString)
        {
            string strDate = string.Empty;
            try
            {
                DateTime dtBaseDate = DateTime.Parse("01/01/1980 00:00:00");
                // Zero, negative or NaN seconds leave the result empty; otherwise 86400 seconds
                // gives one day after the base instant, formatted with the caller's pattern and
                // upper-cased, so month names from patterns such as "MMM" come out in capitals.
                if (dblDateTimeinSeconds > 0) strDate = dtBaseDate.AddSeconds(dblDateTimeinSeconds).ToString(strFormatString).ToUpper();
            }
            catch
            {
                // A pattern that fails to format, or a sum outside DateTime's range, ends here
                // with an empty string.
                strDate = string.Empty;
            }
            return strDate;
        }

        /// <summary>
        /// Check that the value has no more than the given number of decimals
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="noOfDecimals">allowed number of decimals</param>
        /// <returns>true if valid</returns>
        public static bool DecDigits(string value, int noOfDecimals)
        {
            bool isValid = true;
            // Counts the characters after the first "." only, so "12.345" with 2 allowed gives 6 -
            // 2 - 1 = 3 and returns false, while "12" and "12." pass. A comma decimal separator
            // isn't recognised, and a null value throws since nothing here catches.
            int iDecimals = value.IndexOf(".");
            if (iDecimals != -1)
            {
                iDecimals = value.Length - iDecimals - 1;
                if (iDecimals > noOfDecimals) isValid = false;
            }
            return isValid;
        }

        #region method for getting price on thousand sep & two decimal roundof

        /// <summary>
        /// Format Number
        /// </summary>
        /// <param name="dblMoney"></param>
        /// <returns></returns>
        public static string FormatNumber(double dblMoney, Int32 iDecimalCount)
        {
            // Two paths: with the thousand-separator preference on, composite formats containing
            // "#,#" insert the current culture's group separator; otherwise a custom pattern is
            // assembled with literal commas placed by digit count.
            string strFormat = "##0";
            bool isNegative = false;
            string strDispPrice = string.Empty;

            if (UserPreference.General.UseThousandSep)
            {
                strFormat = "";
                // Counts map to fixed patterns: 0 or less shows no decimals, 2 and 3 show that
                // many, 4 or more shows four; a count of 1 falls to the last pattern, which shows
                // up to twenty optional decimals. Example: 1234.5 with 2 gives "1,234.50" in a
                // culture that groups with commas.
                if (iDecimalCount <= 0) strFormat = "{0:#,#}";
                else if (iDecimalCount == 2) strFormat = "{0:#,0.00}";
                else if (iDecimalCount == 3) strFormat = "{0:#,0.000}";
                else if (iDecimalCount >= 4) strFormat = "{0:#,0.0000}";
                else strFormat = "{0:#,0.####################}";

                strDispPrice = string.Format(strFormat, dblMoney);
            }
            else
            {
                try
                {
                    Int32 i = 0;
                    if (iDecimalCount > 0)
                    {
                        // "##0" plus "." and one "0" per decimal, e.g. "##0.00" for a count of 2.
                        strFormat += ".";
                        for (i = 0; i < iDecimalCount; i++)
                        {
                            strFormat += "0";
                        }
                    }
                    // F rounds to the requested decimals first, so the integer digits can be
                    // counted from the text; the sign is stripped next so it isn't counted and can
                    // be put back in front of the grouped digits.
                    strDispPrice = string.Format("{0:F" + iDecimalCount + "}", dblMoney);    // we need to show the value with decimal conversion, so using F
                    if (strDispPrice.StartsWith("-"))
                    {
                        strDispPrice = strDispPrice.Substring(1);
                        isNegative = true;
                    }
                    Int32 iLength = strDispPrice.Length;
                    // Integer digits are the length minus the decimals and the point: 1234567.891
                    // with 2 gives "1234567.89" and 10 - 2 - 1 = 7.
                    if (iDecimalCount > 0) iLength = iLength - iDecimalCount - 1;
                    if (iLength > 3)
                    {
                        // Beyond the last three digits, one "#0\," is prepended per two further
                        // digits, rounding up: 7 digits leave 4, giving two prefixes and
                        // "#0\,#0\,##0.00", which renders 1234567.89 as "12,34,567.89"; 12345.6
                        // needs one prefix and shows "12,345.60". The escaped comma is a literal,
                        // not the culture's group separator.
                        iLength = iLength - 3;
                        Int32 iCnt = iLength % 2 == 0 ? iLength / 2 : iLength / 2 + 1;
                        for (i = 0; i < iCnt; i++)
                        {
                            strFormat = "#0\\," + strFormat;
                        }
                    }
                }
                catch
                {
                    strFormat = "{0:F" + iDecimalCount + "}";
                }
                // The unsigned text is parsed back with the current culture and rendered with the
                // built pattern, then the "-" removed earlier is restored in front.
                strDispPrice = Convert.ToDouble(strDispPrice).ToString(strFormat);
                if (isNegative) strDispPrice = "-" + strDispPrice;
            }
            return strDispPrice;
        }

        #endregion

        /// <summary>
        /// Get Validity Value in int
        /// </summary>
        /// <param name="validity">Day,IOC,GTD,GTC</param>
        /// <returns>1,2,3</returns>
        public static int GetValidityValue(string validity)
        {
            // Unknown, null or differently cased text returns 0. Several names share a code: "DAY"
            // and "EOSESS" give 1, "GTD" and "EOTODY" give 2, "GTC" and "EOSTLM" give 3, and three
            // spellings of fill-or-kill give 6. Codes don't follow the case order, e.g. "IOC"
            // gives 4.
            int iValue = 0;
            switch (validity)
            {
                case "DAY":      // Day
                    iValue = 1;
                    break;
                case "IOC":      // IOC
                    iValue = 4;
                    break;
                case "GTD":      // GTD
                    iValue = 2;
                    break;
                case "GTC":      // GTC
                    iValue = 3;
                    break;
                case "EOSESS":
                    iValue = 1;
                    break;
                case "EOTODY":
                    iValue = 2;
                    break;
                case "EOSTLM":
                    iValue = 3;
                    break;
                case "EOS":
                    iValue = 5;
                    break;
                case "FillOrKill":
                case "FOK":
                case "FILLORKILL":
                    iValue = 6;
                    break;
                case "GTT":
                    iValue = 7;
                    break;
                case "AON":
                    iValue = 11;
                    break;
                case "FAK":
                    iValue = 8;
                    break;
                case "GTW":
                    iValue = 10;
                    break;
                case "GTM":
                    iValue = 9;
                    break;
                case "AT BEST":
                    iValue = 12;
                    break;
                default: break;
            }
            return iValue;
        }

        /// <summary>
        /// Get Product Type Value in string
        /// </summary>
        /// <param name="productType">MF_PT_MARGIN,MF_PT_DELIVERY</param>
        /// <returns>M,D</returns>
        public static string GetProductTypeValue(string productType)
        {
            // Returns "" when no constant matches; several product-type texts collapse to one
            // code, e.g. the margin, intraday and OFS texts all give "M".
            string strProdType = "";
            if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_MARGIN_TEXT || productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT || productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_OFS_TEXT)
                strProdType = "M";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT || productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT)
                strProdType = "D";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_MTF_TEXT)   // MTF (MONEY TRADING FACILITY) ORDER
                strProdType = "MF";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_MP_TEXT)
                strProdType = "MP";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_PTST_TEXT)
                strProdType = "PT";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT || productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT)
                strProdType = "AM";
            else if (productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT || productType == IxtaVel.Common.Constants.C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT)
                strProdType = "AD";
            // This test is a separate if, not part of the else-if chain, so it runs last and a
            // match sets "B" whatever an earlier branch chose.
            if (productType == IxtaVel.Common.Constants.BRACKET_ORDER_TEXT)
                strProdType = "B";
            return strProdType;
        }

        /// <summary>
        /// Calculate the Disclosed Quantity
        /// </summary>
        /// <param name="dblQuantity">Quantiay</param>
        /// <param name="dblDiscQty">Disclose Quantity</param>
        /// <param name="strValidity">Validity</param>
        /// <param name="intMktSegID"></param>
        /// <returns>Returns Disclose Quantity</returns>
        public static int CalculateDiscQty(double dblQuantity, double dblDiscQty, string strValidity, int intMktSegID, string strInstrument)
        {
            Int32 iDiscQty = 0;
            // The quantity is converted outside the try with Convert.ToInt32, which rounds to the
            // nearest integer (halves to even) and throws OverflowException for NaN or
            // out-of-range values.
            Int32 iQuantity = Convert.ToInt32(dblQuantity);
            try
            {
                // A supplied disclosed quantity is rounded the same way and used as the starting
                // value.
                if (!double.IsNaN(dblDiscQty)) iDiscQty = Convert.ToInt32(dblDiscQty);
                else
                {
                    if (double.IsNaN(dblDiscQty))
                    {
                        // With no disclosed quantity (NaN), the start is the full quantity unless
                        // validity is exactly "IOC", "FOK" or "FillOrKill", which start at 0; any
                        // other spelling starts at the full quantity.
                        if (!double.IsNaN(dblQuantity) && (strValidity != "IOC" && strValidity != "FOK"
                            && strValidity != "FillOrKill")) iDiscQty = Convert.ToInt32(dblQuantity);
                        else //added on 10-Dec-08 for default dq qty assigned for IOC,FOK orders
                            iDiscQty = 0;
                    }
                }
                // Segment rules then adjust the start. For 2, 3, 4, 7, 13, 38, 15, 16, 17, 31 and
                // 32, a value equal to or above the quantity becomes 0: quantity 100 with no
                // disclosed quantity and DAY validity starts at 100 and ends at 0, while 40 stays
                // 40. Segments without a case keep the start unchanged.
                switch (intMktSegID)
                {
                    case 2:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 3:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 4:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 7:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 13:
                    case 38:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 5:
                        // Instruments whose name starts with "AUC" get 0; any other instrument
                        // follows the fill-up rule of segments 11, 19, 21 and 25.
                        if (strInstrument.StartsWith("AUC")) iDiscQty = 0;
                        else if (iDiscQty > iQuantity || iDiscQty == 0) iDiscQty = iQuantity;
                        break;
                    case 11:
                    case 19:
                    case 21:
                    case 25:
                        // Here 0 or anything above the quantity becomes the full quantity:
                        // quantity 100 with 0 or with 150 gives 100, while 40 stays 40.
                        if (iDiscQty > iQuantity || iDiscQty == 0) iDiscQty = iQuantity;
                        break;
                    case 9:
                        // Only these four exact instrument names get 0; any other name follows the
                        // fill-up rule, so this segment matches whole names where segment 5
                        // matches a prefix.
                        if (strInstrument == "AUCBI" || strInstrument == "AUCSO" || strInstrument == "AUCTBI" || strInstrument == "AUCTSO") iDiscQty = 0;
                        else if (iDiscQty > iQuantity || iDiscQty == 0) iDiscQty = iQuantity;
                        break;
                    case 15:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 17:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 16:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 18:
                        if (iDiscQty > iQuantity || iDiscQty == 0) iDiscQty = iQuantity;
                        break;
                    case 33:
                        // Segment 33 always ends with 0, whatever was supplied.
                        iDiscQty = 0;
                        break;
                    case 31:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 32:
                        if (iDiscQty >= iQuantity) iDiscQty = 0;
                        break;
                    case 27:
                        // Segment 27 applies the fill-up rule except for the three immediate
                        // validities, which force 0 even when a disclosed quantity was supplied.
                        if (strValidity != "IOC" && strValidity != "FOK" && strValidity != "FillOrKill")
                        {
                            if (iDiscQty > iQuantity || iDiscQty == 0) iDiscQty = iQuantity;
                        }
                        else iDiscQty = 0;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception, so a null instrument on segment 5 reaches the
                // caller as a NullReferenceException from StartsWith.
                throw;
            }
            return iDiscQty;
        }

        /// <summary>
        /// Method to calculate MTM
        /// </summary>
        /// <param name="dblSellVal">Sell Value</param>
        /// <param name="dblNetQty">Net Quatity</param>
        /// <param name="dblLTP">LTP</param>
        /// <param name="dblRegLot">Regular Lot Size</param>
        /// <param name="dblGenNum">Gen Num</param>
        /// <param name="dblGenDen">Gen Den</param>
        /// <param name="dblPriceNum">Price Num</param>
        /// <param name="dblPriceDen">Price Den</param>
        /// <param name="dblBuyValue">Buy Value</param>
        /// <param name="intMktSegID">Market Segment ID</param>
        /// <returns>Returns the value of MTM</returns>
        public static double CalculateMTM(double dblSellVal, double dblNetQty, double dblLTP, double dblRegLot, double dblGenNum, double dblGenDen, double dblPriceNum, double dblPriceDen, double dblBuyValue, int intMktSegID)
        {
            double dblmtm = 0;
            try
            {
                // The segment id is passed through ConvertFromMappedSegmentIdToNormal first, so
                // the lists below test its result rather than the id the caller passed.
                intMktSegID = ConvertFromMappedSegmentIdToNormal(intMktSegID);
                // A last traded price of exactly 0 returns 0 regardless of the trade values; NaN
                // isn't equal to 0 and flows through into the result.
                if (dblLTP == 0)
                {
                    dblmtm = 0;
                }
                else
                {
                    if (intMktSegID == 5 ||
                        intMktSegID == 9 ||
                        intMktSegID == 11 ||
                        intMktSegID == 13 ||
                        intMktSegID == 38 ||
                        intMktSegID == 21 ||
                        intMktSegID == 25 ||
                        intMktSegID == 19 ||
                        intMktSegID == 16 ||
                        intMktSegID == 27)
                    {
                        // Sell value plus the net position valued at LTP, scaled by lot size and
                        // both numerator/denominator ratios, minus buy value. Example: sell 0, net
                        // 2, LTP 100, lot 10, ratios 1/1 and 1/100, buy 15 gives 20 - 15 = 5. A
                        // zero denominator doesn't throw in double arithmetic but yields infinity
                        // or NaN.
                        dblmtm = dblSellVal + dblNetQty * dblLTP * dblRegLot * (dblGenNum / dblGenDen) * (dblPriceNum / dblPriceDen) - dblBuyValue;
                    }
                    else if (intMktSegID == 2 ||
                        intMktSegID == 4)
                    {
                        // Net quantity times LTP with no lot or ratio scaling; the final else uses
                        // this same formula for every segment not listed.
                        dblmtm = dblSellVal + dblNetQty * dblLTP - dblBuyValue;
                    }
                    else if (intMktSegID == 7 ||
                        intMktSegID == 18)
                    {
                        // Only the price ratio scales the net position; lot size and the general
                        // ratio are ignored: sell 50, buy 40, net 3, LTP 200, ratio 1/100 gives 10
                        // + 6 = 16.
                        dblmtm = dblSellVal - dblBuyValue + dblNetQty * dblLTP * (dblPriceNum / dblPriceDen);
                    }
                    else
                    {
                        dblmtm = dblSellVal + dblNetQty * dblLTP - dblBuyValue;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception to the caller.
                throw;
            }
            return dblmtm;
        }


        /// <summary>
        /// Calculate Final Price
        /// </summary>
        /// <param name="dblPrice">Price</param>
        /// <param name="intDecimalLocator">Decimal Locator</param>
        /// <returns>Returns the Final Price</returns>
        public static double CalculateFinalPrice(double dblPrice, int intDecimalLocator)
        {
            double dblLocator = 0;
            double dblFinalPrice = 0;
            try
            {
                // Multiplies the display price by the integer locator, the reverse of
                // ConvertToRe's division: 12.5 with 100 gives 1250. The product isn't rounded, so
                // a price with more decimals than the locator covers leaves a fraction.
                if (double.IsNaN(Convert.ToDouble(intDecimalLocator))) dblLocator = Convert.ToDouble(100);
                else dblLocator = Convert.ToDouble(intDecimalLocator);
                // A NaN price becomes 0, so the result is 0 rather than NaN.
                if (double.IsNaN(dblPrice)) dblPrice = 0;

                dblFinalPrice = dblPrice * dblLocator;
            }
            catch (Exception)
            {
                throw;
            }
            return dblFinalPrice;
        }

        /// <summary>
        /// Calculate Final Trigger Price
        /// </summary>
        /// <param name="dblTrigPrice">Trigger Price</param>
        /// <param name="intDecimalLocator">Decimal Locator</param>
        /// <returns>Returns the Final Trigger Price</returns>
        public static double CalculateFinalTrigPrice(double dblTrigPrice, int intDecimalLocator)
        {
            double dblLocator = 0;
            double dblFinalTrigPrice = 0;
            try
            {
                // Same scaling as CalculateFinalPrice for the trigger price: 99.75 with 100 gives
                // 9975, and NaN gives 0.
                if (double.IsNaN(Convert.ToDouble(intDecimalLocator))) dblLocator = Convert.ToDouble(100);
                else dblLocator = Convert.ToDouble(intDecimalLocator);
                if (double.IsNaN(dblTrigPrice)) dblTrigPrice = 0;

                dblFinalTrigPrice = dblTrigPrice * dblLocator;
            }
            catch (Exception)
            {
                throw;
            }
            return dblFinalTrigPrice;
        }

        /// <summary>
        /// Calculate Strike Price
        /// </summary>
        /// <param name="dblStrikePrice">Strike Price</param>
        /// <param name="intDecimalLocator">Decimal Locator</param>
        /// <returns>Returns the Strike Price</returns>
        public static double CalculateStrikePrice(double dblStrikePrice, int intDecimalLocator)
        {
            double dblLocator = 0;
            double dblFinalPrice = 0;
            try
            {
                // Same scaling for the strike price: 1500 with 100 gives 150000, and NaN gives 0.
                if (double.IsNaN(Convert.ToDouble(intDecimalLocator))) dblLocator = Convert.ToDouble(100);
                else dblLocator = Convert.ToDouble(intDecimalLocator);
                if (double.IsNaN(dblStrikePrice)) dblStrikePrice = 0;

                dblFinalPrice = dblStrikePrice * dblLocator;
            }
            catch (Exception)
            {
                throw;
            }
            return dblFinalPrice;
        }

        /// <summary>
        /// Method used to Converts the Exch Name & Inst Name to Market Segment ID string
        /// </summary>
        /// <param name="strExchName">MCX</param>
        /// <param name="strInstName">FUTCOM</param>
        /// <returns>5</returns>
        public static string GetMarketSegmentID(string strExchName, string strInstName)
        {
            // Returns "" for any unrecognised exchange, or unrecognised instrument within a known
            // exchange; comparisons are exact and case-sensitive. A null exchange matches no
            // literal and then throws at the IndexOf test below.
            string strMktSegID = string.Empty;
            if (strExchName == "NSE")
            {
                // Several instrument names share one id per exchange, so an id can't be mapped
                // back to a single instrument.
                if (strInstName == "EQUITIES") strMktSegID = "1";
                else if (strInstName == "FUTIDX") strMktSegID = "2";
                else if (strInstName == "FUTIVX") strMktSegID = "2";
                else if (strInstName == "FUTSTK") strMktSegID = "2";
                else if (strInstName == "OPTIDX") strMktSegID = "2";
                else if (strInstName == "OPTSTK") strMktSegID = "2";
            }
            else if (strExchName == "BSE")
            {
                if (strInstName == "EQUITIES") strMktSegID = "3";
                else if (strInstName == "FUTIDX") strMktSegID = "4";
                else if (strInstName == "FUTSTK") strMktSegID = "4";
                else if (strInstName == "OPTIDX") strMktSegID = "4";
                else if (strInstName == "OPTSTK") strMktSegID = "4";
            }
            else if (strExchName == "MCX")
            {
                //For MCX BI/SO/TBI/TSO which are identified as FUTCOMs, we as such do not distinguish on this basis. Return normal MCX segment.
                if (strInstName == "FUTCOM" || strInstName == "AUCBI"
                     || strInstName == "AUCSO" || strInstName == "AUCTBI" || strInstName == "AUCTSO")
                    strMktSegID = "5";
                else if (strInstName == "SPOT" || strInstName == "COM") strMktSegID = "6";
            }
            else if (strExchName == "NCDEX")
            {
                if (strInstName == "FUTCOM" || strInstName == "COMDTY") strMktSegID = "7";
                else if (strInstName == "SPOT" || strInstName == "COM") strMktSegID = "8";
            }
            else if (strExchName == "NSEL")
            {
                if (strInstName == "SPTCOM" || strInstName == "AUCBI" || strInstName == "AUCSO"
                     || strInstName == "AUCTBI" || strInstName == "AUCTSO") strMktSegID = "9";
                else if (strInstName == "COM") strMktSegID = "10";
                else if (strInstName == "FUTCOM") strMktSegID = "9";
            }
            else if (strExchName == "MCXSX" || strExchName.IndexOf("MCXSX") != -1)
            {
                // Besides the exact name, any exchange text containing this branch's name reaches
                // here, so longer names built on it map the same way.
                if (strInstName == "FUTCUR" || strInstName == "FUTINT"
                     || strInstName == "OPTCUR" || strInstName == "FUTIRF")
                    strMktSegID = "11";
                else if (strInstName == "EQUITIES") strMktSegID = "15";
                else if (strInstName == "FUTIDX" || strInstName == "FUTSTK"
                     || strInstName == "OPTIDX" || strInstName == "OPTSTK") strMktSegID = "16";
                else if (strInstName == "CUR") strMktSegID = "12";
            }
            else if (strExchName == "NSECDS")
            {
                // Contract names here give "13" and the listed index and underlying names give
                // "14".
                if (strInstName == "FUTCUR" || strInstName == "FUTIRD"
                    || strInstName == "FUTIRT" || strInstName == "OPTCUR" || strInstName == "FUTIRC")
                    strMktSegID = "13";
                else if (strInstName == "INDEX" || strInstName == "UNDCUR" || strInstName == "UNDIRD"
                    || strInstName == "UNDIRT") strMktSegID = "14";
            }
            else if (strExchName == "BSECDS")
            {
                if (strInstName == "FUTCUR" || strInstName == "OPTCUR" || strInstName == "FUTIRT"
                    || strInstName == "FUTIRD") strMktSegID = "38";
                else if (strInstName == "CUR") strMktSegID = "39";
            }
            else if (strExchName == "DSE")
            {
                if (strInstName == "EQUITIES") strMktSegID = "17";
            }
            else if (strExchName == "NMCE")
            {
                if (strInstName == "FUTCOM") strMktSegID = "18";
            }
            else if (strExchName == "DGCX")
            {
                if (strInstName == "FUTCOM" || strInstName == "OPTCOM" || strInstName == "FUTCUR"
                    || strInstName == "OPTCUR" || strInstName == "FUTIDX")
                    strMktSegID = "21";
                else if (strInstName == "SPOT") strMktSegID = "22";
            }
            else if (strExchName == "UCX")
            {
                if (strInstName == "FUTCOM" || strInstName == "OPTCOM")
                    strMktSegID = "19";
                else if (strInstName == "SPOT") strMktSegID = "20";
            }
            else if (strExchName == "BFX")
            {
                if (strInstName == "FUTCOM" || strInstName == "OPTCOM" || strInstName == "FUTCUR"
                    || strInstName == "OPTCUR" || strInstName == "FUTIDX" || strInstName == "OPTIDX")
                    strMktSegID = "25";
                else if (strInstName == "SPOT") strMktSegID = "26";
            }
            else if (strExchName == "NSE-OTS") // newly added on 5-Apr-11 for OTS
            {
                if (strInstName == "EQUITIES") strMktSegID = "33";
            }
            else if (strExchName == "DFM")  // newly added on 31-Aug-11 for DFM
            {
                // This exchange and the next map to their id for any instrument name, including an
                // empty or null one.
                strMktSegID = "31";
            }
            else if (strExchName == "ADX")
            {
                strMktSegID = "32";
            }
            else if (strExchName == IxtaVel.Common.Constants.C_S_GBOT_EXCHANGE_TEXT) // Added GBOT Commodity Cfd,Fut
            {
                // The exchange text comes from a shared constant; the four listed instruments give
                // "27" and "COM" gives "28".
                if (strInstName == "FUTCOM" || strInstName == "FUTCUR" || strInstName == "COMCFD" || strInstName == "CURCFD")
                    strMktSegID = "27";
                else if (strInstName == "COM")
                    strMktSegID = "28"; // newly added for GBOT - CFD
            }
			// The id is returned as text, so callers that need a number must parse it, and an
			// empty result marks an unmapped pair.
			return strMktSegID;
		}

    }
}
