/*
 * Translates coded values used in orders, alerts and market data into display text, and back
 * again, and builds one-line descriptions of scrips. Most methods are plain lookups over string or
 * integer codes. When nothing matches they return a fixed fallback such as "", " ", "0" or 0.
 * Three pairs are inverse lookups: GetOrderStatus/GetOrderStatusValue,
 * GetAlertParamString/GetAlertParamValue and GetOperatorString/GetOperatorValue. A code added to
 * one side of a pair needs the matching entry on the other side, or round trips lose it.
 * FormReqType builds on GetOrderStatus, GetMktStatus reads the shared MktStatusInfo status
 * strings, and no method keeps state of its own, so calls can come in any order.
 */
using System;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public static partial class TradingMethods
    {
        #region methods
        /// <summary>
        /// Called From  : BOWindow.xaml.cs,NOWindow.xaml.cs,AlertAddModifyWindow.xaml.cs.
        /// Purpose      : to get the Product Type from product type(order from)
        /// </summary>
        public static string  GetProductType(string sProductType, int intMktSegID, string strMgrVersion, string sRespType)
        {
            #region Local Variables
            // Builds the display label for an order's product type. The result depends on three
            // things: the product code, the market segment, and for some segments the manager
            // version string. Every branch starts from an empty string and prepends a space, and
            // the final Trim removes that space. An unknown product code leaves the string empty,
            // so the method returns "".
            string strProductType = string.Empty;
            string strTextToAppend = string.Empty;
            // Only the exact, case-sensitive value "ORDERRESP" adds the " ProductType" suffix. Any
            // other response type, null included, yields the bare label.
            if (sRespType == "ORDERRESP")
                strTextToAppend = " ProductType";
            #endregion Local Variables

            #region Checks
            // Example: "M" with segment 1 and response type "ORDERRESP" gives " " + margin text +
            // " ProductType", which trims to margin text + " ProductType".
            if (sProductType == "M")
            {
                // The segment list here is the same as in the "D", "AM" and "AD" branches, apart
                // from segment 33. Only "M" gives segment 33 its own label. Under "D" segment 33
                // falls to the default branch and its version check.
                switch (intMktSegID)
                {
                    case 1:
                    case 3:
                    case 17:
                    case 15:
                    case 9:
                    case 31:
                    case 32:
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MARGIN_TEXT + strTextToAppend;
                        break;

                    case 33:
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_OFS_TEXT + strTextToAppend;
                        break;

                    // Every segment not listed above depends on the manager version. An exact
                    // match against the six version strings selects the intraday text, and any
                    // other version, null included, keeps the margin text.
                    default:
                        // This version list is repeated in four places. Adding a version means
                        // editing each copy, or the product codes will disagree about which
                        // versions switch the label.
                        if (strMgrVersion == "9.1.0.5+" || strMgrVersion == "9.1.0.5++" || strMgrVersion=="10.0.0.2" || strMgrVersion == "10.0.0.3"
                            || strMgrVersion == "10.0.0.4" || strMgrVersion == "10.0.0.5")
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT + strTextToAppend;
                        else
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MARGIN_TEXT + strTextToAppend;
                        break;
                }
            }
                
            else if (sProductType == "D")
            {
                // Delivery mirrors margin. For unlisted segments, the same six versions turn the
                // label into the carry-forward text.
                switch (intMktSegID)
                {
                    case 1:
                    case 3:
                    case 17:
                    case 15:
                    case 9:
                    case 31:
                    case 32:
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT + strTextToAppend;
                        break;

                    default:
                        if (strMgrVersion == "9.1.0.5+" || strMgrVersion == "9.1.0.5++" || strMgrVersion == "10.0.0.2" || strMgrVersion == "10.0.0.3"
                            || strMgrVersion=="10.0.0.4" || strMgrVersion == "10.0.0.5")
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT + strTextToAppend;
                        else
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT + strTextToAppend;
                        break;
                }
            }
                
            else if (sProductType == "AM")
            {
                // AMO variants follow the same segment and version rules as "M" and "D", using the
                // AMO texts.
                switch (intMktSegID)
                {
                    case 1:
                    case 3:
                    case 17:
                    case 15:
                    case 9:
                    case 31:
                    case 32:
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT+ strTextToAppend;
                        break;

                    default:
                        if (strMgrVersion == "9.1.0.5+" || strMgrVersion == "9.1.0.5++" || strMgrVersion == "10.0.0.2" || strMgrVersion == "10.0.0.3" 
                            || strMgrVersion == "10.0.0.4" || strMgrVersion == "10.0.0.5")
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT+ strTextToAppend;
                        else
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT+ strTextToAppend;
                        break;
                }
            }
            
            else if (sProductType == "AD")
            {
                // With one of the six versions the AMO delivery code becomes the AMO carry-forward
                // text, and otherwise stays AMO delivery.
                switch (intMktSegID)
                {
                    case 1:
                    case 3:
                    case 17:
                    case 15:
                    case 9:
                    case 31:
                    case 32:
                        strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT+ strTextToAppend;
                        break;

                    default:
                        if (strMgrVersion == "9.1.0.5+" || strMgrVersion == "9.1.0.5++" || strMgrVersion == "10.0.0.2" || strMgrVersion == "10.0.0.3"
                            || strMgrVersion == "10.0.0.4" || strMgrVersion == "10.0.0.5")
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT + strTextToAppend;
                        else
                            strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT+ strTextToAppend;
                        break;
                }
            }
            
            else if (sProductType == "MF")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MTF_TEXT + strTextToAppend;

            else if (sProductType == "MP")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_MP_TEXT + strTextToAppend;

            else if (sProductType == "PT")
                strProductType = strProductType + " " + Constants.C_S_PRODUCTTYPE_PTST_TEXT + strTextToAppend;

            else if (sProductType == "B")
                strProductType = strProductType + " " + Constants.BRACKET_ORDER_TEXT + strTextToAppend;

            // Trim drops the leading space added by the concatenation above. For an unknown code
            // it turns "" into "" again.
            return strProductType.Trim();
            #endregion Checks
        }// GetProductType() ends
        #endregion methods

        #region Order Message
        /// <summary>
        /// Builds the message line for an order response. Code "123" returns only the error text.
        /// Every other code, "122" included, puts a space, the status label and then the error text
        /// together.
        /// </summary>
        public static string FormReqType(string sMsgCode, string sOrderStatus, string sErrorMsg)
        {
            #region variable declaration

            string strReqType = "";

            #endregion variable declaration

            #region formula

            // No status label is looked up for "123", so an unknown or empty sOrderStatus has no
            // effect on that path.
            if (sMsgCode == "123")
                strReqType = sErrorMsg;
            else if (sMsgCode == "122")
            {
                // GetOrderStatus always ends its label with a space, so the error text is set
                // apart from it. Example: code "122", status "5", error "Rejected" gives " PENDING
                // Rejected".
                strReqType = strReqType + " " + GetOrderStatus(sOrderStatus);
                strReqType += sErrorMsg;
            }
            else
            {
                // This branch does the same as the "122" branch. An unknown status makes
                // GetOrderStatus return " ", so the result is two spaces followed by the error
                // text.
                strReqType = strReqType + " " + GetOrderStatus(sOrderStatus);
                strReqType += sErrorMsg;
            }
            // The leading space is not trimmed here. Callers get the string exactly as
            // concatenated.
            return strReqType;

            #endregion formula
        }
        #endregion

        #region order
        /// <summary>
        /// Maps an order status code to its upper-case display label. The returned label always
        /// carries one trailing space, and an unmatched code, including "9" or null, returns just "
        /// ".
        /// </summary>
        public static string GetOrderStatus(string sOrderStatus)
        {
            string strOrderStatus = string.Empty;

            // Codes are compared as exact strings, so " 5" or "05" do not match "5".
            if (sOrderStatus == "3")
                strOrderStatus = "OMS XMITTED";
            else if (sOrderStatus == "4")
                strOrderStatus = "EXCHANGE XMITTED";
            else if (sOrderStatus == "5")
                strOrderStatus = "PENDING";
            else if (sOrderStatus == "6")
                strOrderStatus = "CANCELLED";
            else if (sOrderStatus == "7")
                strOrderStatus = "EXECUTED";
            else if (sOrderStatus == "8")
                strOrderStatus = "ADMIN PENDING";
            else if (sOrderStatus == "10")
                strOrderStatus = "OMS REJECT";
            else if (sOrderStatus == "11")
                strOrderStatus = " ORDER ERROR";
            else if (sOrderStatus == "12")
                strOrderStatus = "FROZEN";
            else if (sOrderStatus == "13")
                strOrderStatus = "M.PENDING";
            else if (sOrderStatus == "14")
                strOrderStatus = "A.ACCEPT";
            else if (sOrderStatus == "15")
                strOrderStatus = "A.REJECT";
            else if (sOrderStatus == "16")
                strOrderStatus = "A.MODIFY";
            else if (sOrderStatus == "17")
                strOrderStatus = "A.CANCEL";
            else if (sOrderStatus == "18")
                strOrderStatus = "AMO SUBMITTED";
            else if (sOrderStatus == "19")
                strOrderStatus = "AMO CANCELLED";
            else if (sOrderStatus == "1")
                strOrderStatus = "CLIENT XMITTED";
            else if (sOrderStatus == "2")
                strOrderStatus = "GATEWAY XMITTED";
            else if (sOrderStatus == "20")
                strOrderStatus = "COMPLETED";
            else if (sOrderStatus == "21")
                strOrderStatus = "STOPPED";
            else if (sOrderStatus == "-1")
                strOrderStatus = "NOT INITIATED";
            // The appended space is part of the contract FormReqType relies on.
            // GetOrderStatusValue trims input for the same reason.
            return strOrderStatus + " ";
        }
        #endregion

        #region order status
        /// <summary>
        /// Reverse of GetOrderStatus: turns a status label back into its code string. Unmatched
        /// labels return "". This includes COMPLETED, STOPPED and NOT INITIATED, which have no
        /// branch here, so they do not map back to "20", "21" or "-1".
        /// </summary>
        public static string GetOrderStatusValue(string sOrderStatus)
        {
            string strOrderStatus = string.Empty;
            // Trimmed, so the labels of GetOrderStatus (padded with spaces) match.
            sOrderStatus = sOrderStatus.Trim();
            // Matching is exact and case-sensitive after trimming. "Pending" or "pending"
            // therefore yield "", not "5".
            if (sOrderStatus == "OMS XMITTED")
                strOrderStatus = "3";
            else if (sOrderStatus == "EXCHANGE XMITTED")
                strOrderStatus = "4";
            else if (sOrderStatus == "PENDING")
                strOrderStatus = "5";
            else if (sOrderStatus == "CANCELLED")
                strOrderStatus = "6";
            else if (sOrderStatus == "EXECUTED")
                strOrderStatus = "7";
            else if (sOrderStatus == "ADMIN PENDING")
                strOrderStatus = "8";
            else if (sOrderStatus == "OMS REJECT")
                strOrderStatus = "10";
            else if (sOrderStatus == "ORDER ERROR")
                strOrderStatus = "11";
            else if (sOrderStatus == "FROZEN")
                strOrderStatus = "12";
            else if (sOrderStatus == "M.PENDING")
                strOrderStatus = "13";
            else if (sOrderStatus == "A.ACCEPT")
                strOrderStatus = "14";
            else if (sOrderStatus == "A.REJECT")
                strOrderStatus = "15";
            else if (sOrderStatus == "A.MODIFY")
                strOrderStatus = "16";
            else if (sOrderStatus == "A.CANCEL")
                strOrderStatus = "17";
            else if (sOrderStatus == "AMO SUBMITTED")
                strOrderStatus = "18";
            else if (sOrderStatus == "AMO CANCELLED")
                strOrderStatus = "19";
            else if (sOrderStatus == "CLIENT XMITTED")
                strOrderStatus = "1";
            else if (sOrderStatus == "GATEWAY XMITTED")
                strOrderStatus = "2";
            return strOrderStatus;
        }
        #endregion

        /// <summary>
        /// Returns everything after the first '=' in strData. Example: "ERR=Invalid qty" gives
        /// "Invalid qty".
        /// </summary>
        public static string GetErrorMsg(string strData)
        {
            int intEqual;
            string strGetString = string.Empty;
            // When no '=' is present, IndexOf returns -1 and Substring(0) returns the whole
            // string. A trailing '=' gives "". A null strData throws at this call.
            intEqual = strData.IndexOf('=');
            strGetString = strData.Substring(intEqual + 1);
            return strGetString;
        }

        #region Alert Conditions
        /// <summary>
        /// Called From  : AlertAddEditWindow.xaml.cs 
        /// Purpose      : To get Parameter String
        /// </summary>
        public static string GetAlertParamString(int strParameter)
        {
            // Maps an alert parameter number to its display name. An unmatched number, such as 25
            // or -1, returns "0" rather than an empty string.
            string strResult = "0";
            try
            {
                // The branches are not in numeric order, but each number from 0 to 24 appears
                // once. Keep this set identical to the one in GetAlertParamValue.
                if (strParameter == 0)
                    strResult = "Last Traded Price";
                else if (strParameter == 1)
                    strResult = "Bid Price";
                else if (strParameter == 2)
                    strResult = "Offer Price";
                else if (strParameter == 3)
                    strResult = "Last Traded Quantity";
                else if (strParameter == 4)
                    strResult = "Bid Quantity";
                else if (strParameter == 5)
                    strResult = "Offer Quantity";
                else if (strParameter == 6)
                    strResult = "Volume";
                else if (strParameter == 7)
                    strResult = "Value";
                else if (strParameter == 8)
                    strResult = "% Change";
                else if (strParameter == 9)
                    strResult = "Average Traded Price";
                else if (strParameter == 11)
                    strResult = "Open Interest % Change";
                else if (strParameter == 12)
                    strResult = "Previous Close";
                else if (strParameter == 14)
                    strResult = "Previous High";
                else if (strParameter == 16)
                    strResult = "Previous Low";
                else if (strParameter == 18)
                    strResult = "Previous Open";
                else if (strParameter == 17)
                    strResult = "Open Price";
                else if (strParameter == 13)
                    strResult = "High";
                else if (strParameter == 15)
                    strResult = "Low";
                else if (strParameter == 22)
                    strResult = "52Week High/Life Time High";
                else if (strParameter == 21)
                    strResult = "52Week Low/Life Time Low";
                else if (strParameter == 24)
                    strResult = "Use Value";
                else if (strParameter == 19)
                    strResult = "Previous Volume";
                else if (strParameter == 20)
                    strResult = "Previous Value";
                else if (strParameter == 23)
                    strResult = "Previous OI";
                else if (strParameter == 10)
                    strResult = "Open Interest";
            }
            catch (Exception)
            {
                // The catch only rethrows. Any exception reaches the caller with its original
                // stack, exactly as if there were no try block.
                throw;
            }
            return strResult;
        }// end GetAlertParamString

        /// <summary>
        /// Called From  : AlertAddEditWindow.xaml.cs 
        /// Purpose      : To get Parameter Value
        /// </summary>
        public static int GetAlertParamValue(string strParameter)
        {
            // Reverse of GetAlertParamString. An unmatched or null name returns 0, which is also
            // the value of "Last Traded Price", so the result alone cannot tell the two cases
            // apart.
            int intValue = 0;
            try
            {
                // Names must match the strings in GetAlertParamString exactly, including case and
                // spacing. "Last traded price" would fall through to 0.
                if (strParameter == "Last Traded Price")
                    intValue = 0;
                else if (strParameter == "Bid Price")
                    intValue = 1;
                else if (strParameter == "Offer Price")
                    intValue = 2;
                else if (strParameter == "Last Traded Quantity")
                    intValue = 3;
                else if (strParameter == "Bid Quantity")
                    intValue = 4;
                else if (strParameter == "Offer Quantity")
                    intValue = 5;
                else if (strParameter == "Volume")
                    intValue = 6;
                else if (strParameter == "Value")
                    intValue = 7;
                else if (strParameter == "% Change")
                    intValue = 8;
                else if (strParameter == "Average Traded Price")
                    intValue = 9;
                else if (strParameter == "Open Interest % Change")
                    intValue = 11;
                else if (strParameter == "Previous Close")
                    intValue = 12;
                else if (strParameter == "Previous High")
                    intValue = 14;
                else if (strParameter == "Previous Low")
                    intValue = 16;
                else if (strParameter == "Previous Open")
                    intValue = 18;
                else if (strParameter == "Open Price")
                    intValue = 17;
                else if (strParameter == "High")
                    intValue = 13;
                else if (strParameter == "Low")
                    intValue = 15;
                else if (strParameter == "52Week High/Life Time High")
                    intValue = 22;
                else if (strParameter == "52Week Low/Life Time Low")
                    intValue = 21;
                else if (strParameter == "Use Value")
                    intValue = 24;
                else if (strParameter == "Previous Volume")
                    intValue = 19;
                else if (strParameter == "Previous Value")
                    intValue = 20;
                else if (strParameter == "Previous OI")
                    intValue = 23;
                else if (strParameter == "Open Interest")
                    intValue = 10;
            }
            catch (Exception)
            {
                throw;
            }
            return intValue;
        }// end GetAlertParamValue

        /// <summary>
        /// Called From  : AlertAddEditWindow.xaml.cs
        /// Purpose      : To get the Operator String
        /// </summary>
        public static string GetOperatorString(int intOperatorVal)
        {
            // Maps an alert operator number to its comparison symbol, from 0 ">=" to 4 "=". Any
            // other number returns "".
            string strOperator = string.Empty;
            try
            {
                if (intOperatorVal == 0)
                    strOperator = ">=";
                else if (intOperatorVal == 1)
                    strOperator = "<=";
                else if (intOperatorVal == 2)
                    strOperator = ">";
                else if (intOperatorVal == 3)
                    strOperator = "<";
                else if (intOperatorVal == 4)
                    strOperator = "=";
            }
            catch (Exception)
            {
                throw;
            }
            return strOperator;
        }// end GetOperatorString

        /// <summary>
        /// Called From  : AlertAddEditWindow.xaml.cs
        /// Purpose      : To get the Operator Value
        /// </summary>
        public static int GetOperatorValue(string strOperatorVal)
        {
            // Reverse of GetOperatorString. An unmatched or null symbol returns 0, the same value
            // as ">=", so unknown input behaves as ">=" downstream.
            int intOperatorValue = 0;
            try
            {
                // Symbols are compared whole. "=>" or ">= " with a trailing space do not match and
                // fall back to 0.
                if (strOperatorVal == ">=")
                    intOperatorValue = 0;
                else if (strOperatorVal == "<=")
                    intOperatorValue = 1;
                else if (strOperatorVal == ">")
                    intOperatorValue = 2;
                else if (strOperatorVal == "<")
                    intOperatorValue = 3;
                else if (strOperatorVal == "=")
                    intOperatorValue = 4;
            }
            catch (Exception)
            {
                throw;
            }
            return intOperatorValue;
        }// end GetOperatorValue
        #endregion Alert Conditions

        #region For TradeBoard Trading Screens
        /// <summary>
        /// Maps a participant type code to a short caption. Code "32" deliberately yields an empty
        /// caption, as does any unmatched code. Two codes, "78" and "1", both give "NRI", so the
        /// caption cannot be mapped back to a single code.
        /// </summary>
        public static string GetPartTypeCaption(string strPartType)
        {
            string strValue = string.Empty;
            try
            {
                if (strPartType == "32")
                    strValue = "";
                else if (strPartType == "66")
                    strValue = "BANK";
                else if (strPartType == "68")
                    strValue = "DFI";
                else if (strPartType == "77")
                    strValue = "MF";
                else if (strPartType == "70")
                    strValue = "FII";
                else if (strPartType == "73")
                    strValue = "INS";
                else if (strPartType == "78")
                    strValue = "NRI";
                else if (strPartType == "1")
                    strValue = "NRI";
            }
            catch (Exception)
            {
                throw;
            }
            return strValue;
        }
        #endregion
        #region MktStatus
        /// <summary>
        /// Returns the current status text for a market segment, read from the matching
        /// MktStatusInfo field at the moment of the call. The text is upper-cased so callers can
        /// compare it case-insensitively against fixed upper-case strings.
        /// </summary>
        public static string GetMktStatus(int intMktSegID)
        {
            string strMarketStatus = string.Empty;

            // Segments without a case, for example 6, 8 or 10, leave the status empty, so the
            // method returns "".
            switch (intMktSegID)
            {
                case 1:
                    strMarketStatus = MktStatusInfo.NSEEQStatus;
                    break;

                case 2:
                    strMarketStatus = MktStatusInfo.NSEFAOStatus;
                    break;

                case 3:
                    strMarketStatus = MktStatusInfo.BSEEQStatus;
                    break;

                case 4:
                    strMarketStatus = MktStatusInfo.BSEFAOStatus;
                    break;

                case 5:
                    strMarketStatus = MktStatusInfo.MCXStatus;
                    break;

                case 7:
                    strMarketStatus = MktStatusInfo.NCDEXStatus;
                    break;

                case 9:
                    strMarketStatus = MktStatusInfo.NSELStatus;
                    break;

                case 11:
                    strMarketStatus = MktStatusInfo.MCXSXCurrStatus;
                    break;

                case 15:
                    strMarketStatus = MktStatusInfo.MCXSXEQStatus;
                    break;

                case 16:
                    strMarketStatus = MktStatusInfo.MCXSXFAOStatus;
                    break;

                case 17:
                    strMarketStatus = MktStatusInfo.DSEEQStatus;
                    break;

                case 18:
                    strMarketStatus = MktStatusInfo.NMCEStatus;
                    break;

                case 13:
                    strMarketStatus = MktStatusInfo.NSECDSStatus;
                    break;

                case 38:
                    strMarketStatus = MktStatusInfo.BSECDXStatus;
                    break;

                case 19:
                    strMarketStatus = MktStatusInfo.UCXStatus;
                    break;

                case 21:
                    strMarketStatus = MktStatusInfo.DGCXStatus;
                    break;

                case 25:
                    strMarketStatus = MktStatusInfo.BFXStatus;
                    break;
                case 33:
                    strMarketStatus = MktStatusInfo.OFSStatus;
                    break;
                case 31:
                    strMarketStatus = MktStatusInfo.DFMEQStatus;
                    break;
                case 32:
                    strMarketStatus = MktStatusInfo.ADXEQStatus;
                    break;
                case 27:
                    strMarketStatus = MktStatusInfo.GBOTStatus;
                    break;
            }
            // ToUpper changes only the returned copy. The shared MktStatusInfo value keeps its
            // original case.
            return strMarketStatus.ToUpper();
        }
        #endregion

        /// <summary>
        /// Formats the scrip description.
        /// </summary>
        /// <param name="scripDet">The scrip det.</param>
        public static string FormatScripDesc(Scrip scripDet)
        {
            // Builds a one-line description of a scrip from its exchange, instrument, symbol and
            // token. Expiry, series, strike price and option type are added depending on the
            // segment and the instrument prefix. The strike price is computed first and used only
            // by the option branches. The try/catch rethrows unchanged, so a null scrip or a
            // non-numeric strike reaches the caller.
            try
            {
                string strScripDesc = string.Empty;
                string strStrikePrice = string.Empty;
                // These reads dereference scripDet and scripDet.ScripDet, so either being null
                // throws before any formatting.
                string strExchangeName = scripDet.ExchangeName;
                int intMktSegID = scripDet.ScripDet.MktSegId;
                string strToken = scripDet.ScripDet.Token;

                #region Strike Price
                // The strike is scaled only when it holds a value other than "NA". Otherwise
                // strStrikePrice stays "" and the option branches print an empty gap.
                if (!string.IsNullOrEmpty(scripDet.StrikePrice) && scripDet.StrikePrice != "NA")
                {
                    if ((intMktSegID == 11 || intMktSegID == 1024) && scripDet.InstrumentName.StartsWith("OPT"))
                        strStrikePrice = Convert.ToDouble((Convert.ToDouble(scripDet.StrikePrice) / 10000)).ToString("0.0000");
                    else if (intMktSegID == 25 && scripDet.InstrumentName.StartsWith("OPT"))
                        strStrikePrice = Convert.ToDouble((Convert.ToDouble(scripDet.StrikePrice) / Convert.ToDouble(scripDet.DecimalLocator))).ToString(CommonMethods.GetPriceFormatter(Convert.ToInt32(scripDet.DecimalLocator)));
                    else
                        strStrikePrice = Convert.ToDouble((Convert.ToDouble(scripDet.StrikePrice) / 100)).ToString(TradingMethods.strZero);
                }
                #endregion
                // The segment 1, 3, 15, 17 and 33 branch never looks at the instrument prefix.
                // Segments 15 and 17 show the fixed word EQUITIES instead of InstrumentName.
                if (intMktSegID == 1 || intMktSegID == 3 || intMktSegID == 15 || intMktSegID == 17 || intMktSegID == 33)
                {
                    if (intMktSegID == 15 || intMktSegID == 17)
                    {
                        // The series and token follow the symbol. Example: exchange "X", symbol
                        // "ABC", series "EQ", token "101" gives "X EQUITIES ABC EQ 101".
                        strScripDesc = strExchangeName + " EQUITIES " + scripDet.Symbol + " " + scripDet.Series + " " + strToken;
                    }
                    else
                    {
                        // For segments 1, 3 and 33 the instrument name comes from the scrip
                        // itself.
                        strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.Series + " " + strToken;
                    }
                }
                else if ((intMktSegID == 2 || intMktSegID == 21 || intMktSegID == 25 || intMktSegID == 19) && (scripDet.InstrumentName.StartsWith("FUT")))
                {
                    //For Futures - NSE FO BSE FO MCXSX
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                }
                else if ((intMktSegID == 2 || intMktSegID == 21 || intMktSegID == 25 || intMktSegID == 19) && (scripDet.InstrumentName.StartsWith("OPT")))
                {
                    //For Options - NSE FO MCX SX NCDX CM BSE FO 
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType + " " + strToken;
                }
                else if (intMktSegID == 4 && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    //For Futures - NSE FO BSE FO MCXSX
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                }
                else if (intMktSegID == 4 && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    //For Options - NSE FO MCX SX NCDX CM BSE FO 
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType + " " + strToken;
                }
                else if (intMktSegID == 16 && scripDet.InstrumentName.StartsWith("FUT"))
                {
                    //For Futures - NSE FO BSE FO MCXSX
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                }
                else if (intMktSegID == 16 && scripDet.InstrumentName.StartsWith("OPT"))
                {
                    //For Options - NSE FO MCX SX NCDX CM BSE FO 
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType + " " + strToken;
                }
                else if (intMktSegID == 6 || intMktSegID == 8 || intMktSegID == 22 || intMktSegID == 26 || intMktSegID == 20)
                {
                    // For NSX CM
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + strToken;
                }
                else if (intMktSegID == 5 || intMktSegID == 7 || intMktSegID == 18 || intMktSegID == 27)
                {
                    // These segments always include the expiry, whatever the instrument prefix,
                    // and never the strike price.
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                }
                else if (intMktSegID == 9 || intMktSegID == 10)
                {
                    // Only the exact name "FUTCOM" adds the expiry. Other instruments in segments
                    // 9 and 10 show no expiry.
                    if (scripDet.InstrumentName == "FUTCOM")
                        strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                    else
                        strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + strToken;
                }
                else if (intMktSegID == 12 || intMktSegID == 14 || intMktSegID == 39)
                {
                    // Segments 12, 14 and 39 show no expiry or strike, only the instrument, symbol
                    // and token.
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + strToken;
                }
                else if (intMktSegID == 11 || intMktSegID == 1024)
                {
                    // Options in segments 11 and 1024 use the four-decimal strike built above.
                    // Between the strike and the option type there are two spaces, as in every
                    // option branch.
                    if (scripDet.InstrumentName.StartsWith("OPT"))
                    {
                        strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strStrikePrice + "  " + scripDet.OptionType + " " + strToken;
                    }
                    else
                    {
                        strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol + " " + scripDet.ExpiryDate + " " + strToken;
                    }
                }
                else if (intMktSegID == 31 || intMktSegID == 32)
                {
                    // Segments 31 and 32 omit the token entirely.
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                else if (intMktSegID == 28)
                {
                    // Segment 28 shows the fixed text "COM" in place of InstrumentName.
                    strScripDesc = strExchangeName + " " + "COM" + " " + scripDet.Symbol + " " + strToken;
                }
                else
                {
                    // Reached by unlisted segments. It is also reached by segments 2, 4, 16, 19,
                    // 21 and 25 when the instrument starts with neither "FUT" nor "OPT"; those get
                    // no expiry and no token.
                    strScripDesc = strExchangeName + " " + scripDet.InstrumentName + " " + scripDet.Symbol;
                }
                return strScripDesc;
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
