using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Encrypt, segment and decimal helpers, status stores, order requests from book rows and the
    /// Excel export.
    /// </summary>
    public partial class TradingMethods
    {
        /// <summary>
        /// Day zero of every seconds value the server sends (see ConvertToSeconds, ConvertToDate).
        /// </summary>
        private static string sBaselineDate = "01 Jan 1980";

        /// <summary>
        /// Separator of the fields of a message, as read by FindValue.
        /// </summary>
        private static readonly char[] chrFldDeLmt = "|".ToCharArray();

        /// <summary>
        /// Raw segment ids whose quantities are counted in lots (commodity and currency
        /// segments); their prices are scaled by the fractions of the downloaded segment file.
        /// </summary>
        private static readonly string[] arrMktSegmentsHavingLots = new string[] { "5", "7", "11", "13", "18", "19", "21", "25", "27", "38" };

        /// <summary>
        /// Mapped segment id (the key of User.ExchangeAllowed), raw segment id and description, in
        /// the order ReturnMktStatusList lists the exchanges.
        /// </summary>
        private static readonly string[,] arrExchanges = new string[,] {
            { "1", "1", "NSE CASH" }, { "2", "2", "NSE DERIVATIVES" }, { "8", "3", "BSE CASH" }, { "4", "4", "BSE DERIVATIVES" },
            { "16", "5", "MCX FUTURES" }, { "64", "7", "NCDEX FUTURES" }, { "256", "9", "NSEL SPTCOM" }, { "1024", "11", "MCXSX CURRENCY" },
            { "2048", "13", "NSECDS" }, { "268435456", "38", "BSECDS" }, { "512", "15", "MCXSX CASH" }, { "4096", "16", "MCXSX DERIVATIVES" },
            { "8192", "17", "DSE EQUITIES" }, { "16384", "18", "NMCE FUTURES" }, { "32768", "19", "UCX FUTURES" }, { "65536", "21", "DGCX" },
            { "262144", "25", "BFX" }, { "536870912", "33", "NSE-OTS" }, { "524288", "31", "DFM CASH" }, { "1048576", "32", "ADX CASH" } };

        /// <summary>
        /// Mapped segment ids of the derivative segments, whose margin is worked out by SPAN.
        /// </summary>
        private static readonly int[] arrSpanMarginSegments = new int[] { 2, 4, 16, 64, 1024, 2048, 4096, 268435456 };

        /// <summary>
        /// Numeric column ids that carry prices in paise (or the segment's smallest unit).
        /// </summary>
        private static readonly int[] arrPriceColumnIds = new int[] { 6, 8, 15, 21, 34, 71, 254, 475, 487, 901, 991, 993, 994, 995, 996, 997, 998 };

        /// <summary>
        /// Requests to the trading service are encrypted as every other request of the module is.
        /// </summary>
        public static string Encrypt(string strRequest)
        {
            return CommonMethods.Encrypt(strRequest);
        }

        /// <summary>
        /// True when the value holds something other than blanks or a zero.
        /// </summary>
        public static bool CheckNonBlankNonZero(object objValue)
        {
            string strValue = Convert.ToString(objValue);
            if (string.IsNullOrEmpty(strValue) || strValue.Trim() == string.Empty)
                return false;
            double dblValue;
            if (double.TryParse(strValue.Trim(), out dblValue) && dblValue == 0)
                return false;
            return true;
        }

        public static List<string> GetMktSegmentsHavingLots()
        {
            return arrMktSegmentsHavingLots.ToList();
        }

        /// <summary>
        /// The segment id the exchange uses for a mapped (unique) segment id.
        /// </summary>
        public static int ConvertFromMappedSegmentIdToNormal(int iMappedMarketSegmentId)
        {
            return GetMarketSegmentID(iMappedMarketSegmentId);
        }

        /// <summary>
        /// The description the watch shows for a scrip of a mapped segment.
        /// </summary>
        public static string ConvertToMappedSegmentMobile(Scrip objScrip)
        {
            return FormatScripDescForMW(objScrip);
        }

        /// <summary>
        /// Converts one cell of a report for display. A price column is divided by its decimal
        /// locator when the report asks for it; every other value is returned as received.
        /// </summary>
        public static object GetConvertedObject(bool IsNumeric, bool ToBeDividedByDecimalLocator, int ID, string sColumnID, string strValDate,
            int iSegmentId, object value, string sExchangeID, string sPriceNum, string sPriceDen, string sSYMBOL, string sDecimalLocator,
            int iPriceMULT, double dPriceNum, double dPriceDen)
        {
            if (value == null || !IsNumeric || !ToBeDividedByDecimalLocator)
                return value;
            if (!arrPriceColumnIds.Contains(ID) && !(ID >= 6003 && ID <= 6038))
                return value;

            double dblValue;
            if (!double.TryParse(Convert.ToString(value), out dblValue))
                return value;

            string strDecimalLocator = string.IsNullOrEmpty(sDecimalLocator) ? "0" : sDecimalLocator;
            return ConvertToRe(Convert.ToString(value), iSegmentId, GetDecimalLocator(iSegmentId, strDecimalLocator));
        }

        /// <summary>
        /// The locator to use for a segment when the exchange sent none ("0" or empty): the
        /// divisor ConvertToRe falls back to for that segment.
        /// </summary>
        public static string GetDecimalLocator(int intMktSegId, string strDecimalLoc)
        {
            if (!string.IsNullOrEmpty(strDecimalLoc) && strDecimalLoc.Trim() != "0")
                return strDecimalLoc.Trim();
            if (intMktSegId == 16)
                return "100";
            if (intMktSegId == 1024 || intMktSegId == 1025 || intMktSegId == 11 || intMktSegId == 268435457)
                return "10000";
            if (intMktSegId == 2048 || intMktSegId == 268435456 || intMktSegId == 2049 || intMktSegId == 13 || intMktSegId == 14)
                return "10000000";
            return "100";
        }

        /// <summary>
        /// The decimal locator of a scrip kept in isolated storage mode, where no locator map is
        /// held: the one its segment uses.
        /// </summary>
        public static int GetScripDecimalLocator(int intMktSegId, string strToken)
        {
            return Convert.ToInt32(GetDecimalLocator(intMktSegId, "0"));
        }

        /// <summary>
        /// A price received in the segment's smallest unit, as the text shown on screen.
        /// </summary>
        public static string GetPreciseValue(string strOrgValue, int intMktSegId, int intDecimalLocator)
        {
            return ConvertToRe(strOrgValue, intMktSegId, GetDecimalLocator(intMktSegId, intDecimalLocator.ToString()));
        }

        /// <summary>
        /// The order confirmations a user can ask for, by code: "MC" an order while the market is
        /// closed, "OM" a modification, "MO" a market order, "FO" every fresh order (not asked on
        /// the DFM and ADX segments).
        /// </summary>
        public static Dictionary<string, string> GetPopUpConfOptions(string strMktSegmentId)
        {
            Dictionary<string, string> dictOptions = new Dictionary<string, string>();
            dictOptions.Add("MC", "Order when market is closed");
            dictOptions.Add("OM", "Order modification");
            dictOptions.Add("MO", "Market order");
            if (strMktSegmentId != "31" && strMktSegmentId != "32" && strMktSegmentId != "524288" && strMktSegmentId != "1048576")
                dictOptions.Add("FO", "Fresh order");
            return dictOptions;
        }

        /// <summary>
        /// Builds one row of the market status list.
        /// </summary>
        private static MktStatusResponse AddToList(string strMktSegId, string strExchange, string strStatus)
        {
            MktStatusResponse objStatus = new MktStatusResponse();
            objStatus.MktSegID = strMktSegId;
            objStatus.Exchange = strExchange;
            objStatus.FinalStatus = strStatus;
            return objStatus;
        }

        /// <summary>
        /// Keeps the latest status of each segment in ResponseStore.OnlineMktStatus: a status
        /// replaces the one held for its segment, a new segment is added at the top.
        /// </summary>
        public static void FillMasterMktStatusStore(MktStatusResponse objStatus)
        {
            int iIndex = ResponseStore.OnlineMktStatus.FindIndex(x => x.MktSegID == objStatus.MktSegID);
            if (iIndex >= 0)
                ResponseStore.OnlineMktStatus[iIndex] = objStatus;
            else
                ResponseStore.AddToMktStatusList(objStatus);
        }

        /// <summary>
        /// Keeps the latest status of each auction session in ResponseStore.OnlineAuctionStatus.
        /// </summary>
        public static void FillMasterAuctionStatusStore(AuctionStatusResponse objStatus)
        {
            int iIndex = ResponseStore.OnlineAuctionStatus.FindIndex(x => x.MktSegID == objStatus.MktSegID
                && x.SessionType == objStatus.SessionType && x.SessionNumber == objStatus.SessionNumber);
            if (iIndex >= 0)
                ResponseStore.OnlineAuctionStatus[iIndex] = objStatus;
            else
                ResponseStore.AddToAuctionStatusList(objStatus);
        }

        /// <summary>
        /// The exchanges switched "ON" for the user, by mapped segment id.
        /// </summary>
        public static List<Exchange> GetExchangeswithMappedSegmentId(Dictionary<string, string> dictExchangeAllowed)
        {
            List<Exchange> lstExchange = new List<Exchange>();
            for (int i = 0; i < arrExchanges.GetLength(0); i++)
            {
                string strValue;
                if (dictExchangeAllowed.TryGetValue(arrExchanges[i, 0], out strValue) && strValue == "ON")
                    lstExchange.Add(new Exchange(Convert.ToInt32(arrExchanges[i, 0]), arrExchanges[i, 2]));
            }
            return lstExchange;
        }

        /// <summary>
        /// The allowed derivative exchanges, after an "All" entry of id 0.
        /// </summary>
        public static List<Exchange> AllowedExchForSpanMargin(Dictionary<string, string> dictExchangeAllowed)
        {
            List<Exchange> lstExchange = new List<Exchange>();
            lstExchange.Add(new Exchange(0, "All"));
            lstExchange.AddRange(GetExchangeswithMappedSegmentId(dictExchangeAllowed).Where(x => arrSpanMarginSegments.Contains(x.MappedMarketSegmentId)));
            return lstExchange;
        }

        /// <summary>
        /// Market type of a most active request: "1" cash, "2" futures, "3" options, as
        /// MostActiveSecuritiesHdr sets it for each exchange.
        /// </summary>
        public static string GetMktType(string strExchangeName, string strInstrument)
        {
            if (strInstrument == "SPOT" && strExchangeName == Constants.C_S_EXCHNAME_NCDEX)
                return "2";
            if (strInstrument == "EQUITIES" || strInstrument == "SPOT" || strInstrument == "COM" || strInstrument == "CUR")
                return "1";
            if (strInstrument != null && strInstrument.StartsWith("OPT"))
                return "3";
            return "2";
        }

        /// <summary>
        /// Product types of the net position filter: "A" for all, then each code with the label
        /// GetProductType gives it for the manager version.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetProductTypeList(string strMgrVersion)
        {
            List<KeyValuePair<string, string>> lstProductType = new List<KeyValuePair<string, string>>();
            lstProductType.Add(new KeyValuePair<string, string>("A", "All"));
            foreach (string strCode in new string[] { "M", "D", "AM", "AD", "MF", "MP", "PT", "B" })
                lstProductType.Add(new KeyValuePair<string, string>(strCode, GetProductType(strCode, 0, strMgrVersion, string.Empty)));
            return lstProductType;
        }

        public static string GetCurrentTime()
        {
            return DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// The message shown after sign-in: when and from where the user last signed in, and when
        /// the password expires.
        /// </summary>
        public static string FormLoginMessage(string strLastLoginTime, string strLastLoginIP, string strLastLoginMAC, string strPwdExpiryDays)
        {
            System.Text.StringBuilder sbMessage = new System.Text.StringBuilder();
            sbMessage.Append("Last login: " + strLastLoginTime);
            if (!string.IsNullOrEmpty(strLastLoginIP))
                sbMessage.Append(" from IP " + strLastLoginIP);
            if (!string.IsNullOrEmpty(strLastLoginMAC))
                sbMessage.Append(" (MAC " + strLastLoginMAC + ")");
            sbMessage.Append(". Password expires in " + strPwdExpiryDays + " day(s).");
            return sbMessage.ToString();
        }

        /// <summary>
        /// The order request for a row of the net position.
        /// </summary>
        public static OrderEntryRequest CreateOrderEntryRequest(GridDataRow clickedRow, bool bModifyFlag, bool bCancelFlag, int intPageSource)
        {
            OrderEntryRequest orderRequest = NetPosition.CreateOrderEntryRequestObject(clickedRow);
            orderRequest.ModifyFlag = bModifyFlag;
            orderRequest.CancelFlag = bCancelFlag;
            orderRequest.PageSource = intPageSource.ToString();
            return orderRequest;
        }

        /// <summary>
        /// The order request for a row of the order book, read by its tags (the mapped segment in
        /// 1, as the report rows carry it; order type id in 488, as ModifyLinkEnableConverter reads
        /// them; gateway and exchange order numbers in 9 and 10, as the order book request sends
        /// them). Side, quantities, prices, validity and order time have no tag in the code and go
        /// by their property names; the ticket opens on the pending quantity, with the order's own
        /// quantity as OrigQty.
        /// </summary>
        public static OrderEntryRequest CreateOrderBookOrderRequest(GridDataRow clickedRow, bool bModifyFlag, bool bCancelFlag, int intPageSource)
        {
            OrderEntryRequest orderRequest = new OrderEntryRequest();
            try
            {
                orderRequest.MapMktSegID = Convert.ToInt32(GetRowText(clickedRow, "1"));
                orderRequest.MarketSegID = GetMarketSegmentID(orderRequest.MapMktSegID);
                orderRequest.Exchange = GetExchangeName(orderRequest.MarketSegID);
                orderRequest.Instrument = GetRowText(clickedRow, "903");
                orderRequest.TokenNo = GetRowText(clickedRow, "7");
                orderRequest.Symbol = GetRowText(clickedRow, "31");
                orderRequest.Series = GetRowText(clickedRow, "32");
                orderRequest.ExpiryDate = GetRowText(clickedRow, "33");
                orderRequest.StrikePrice = GetRowText(clickedRow, "34");
                orderRequest.OptionType = GetRowText(clickedRow, "35");
                orderRequest.ProductType = GetRowText(clickedRow, "368");
                orderRequest.OrderType = GetOrderType(Convert.ToInt32(GetRowText(clickedRow, "488")));
                orderRequest.GatewayOrderNo = GetRowText(clickedRow, "9");
                orderRequest.ExchangeOrderNo = GetRowText(clickedRow, "10");
                orderRequest.OrderSide = GetRowText(clickedRow, "OrderSide");
                orderRequest.OrigQty = GetRowNumber(clickedRow, "Quantity");
                orderRequest.Quantity = GetRowNumber(clickedRow, "PendingQty");
                orderRequest.DiscQty = GetRowNumber(clickedRow, "DiscQty");
                orderRequest.Price = GetRowNumber(clickedRow, "Price");
                orderRequest.TriggerPrice = GetRowNumber(clickedRow, "TriggerPrice");
                orderRequest.Validity = GetRowText(clickedRow, "Validity");
                orderRequest.OrderTime = GetRowText(clickedRow, "OrderTime");
                orderRequest.OldOrderType = orderRequest.OrderType;
                orderRequest.OldValidity = orderRequest.Validity;
                orderRequest.ModifyFlag = bModifyFlag;
                orderRequest.CancelFlag = bCancelFlag;
                orderRequest.PageSource = intPageSource.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradingMethods.cs", "CreateOrderBookOrderRequest", ex);
            }
            return orderRequest;
        }

        /// <summary>The cell of a column id, under the name the report rows key it by.</summary>
        internal static string GetRowText(GridDataRow objRow, string strColumnId)
        {
            object objValue;
            return objRow.TryGetValue(CommonMethods.CreateModifiedName(strColumnId), out objValue) && objValue != null ? objValue.ToString() : string.Empty;
        }

        /// <summary>An empty or missing cell is a number not set (NaN), as the ticket keeps it.</summary>
        private static double GetRowNumber(GridDataRow objRow, string strColumnId)
        {
            double dblValue;
            return double.TryParse(GetRowText(objRow, strColumnId), out dblValue) ? dblValue : double.NaN;
        }

        /// <summary>
        /// The rows of a grid as an Excel 2003 XML workbook. The headers name the columns in the
        /// order the grid holds them; only as many columns as there are headers are written.
        /// </summary>
        public static XDocument GetExcelFile(bool bIncludeHeader, bool bSelectedRowsOnly, bool bVisibleColumnsOnly, C1.Silverlight.FlexGrid.C1FlexGrid grid, string[] arrHeaders)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<C1.Silverlight.FlexGrid.Column> lstColumns = grid.Columns
                .Where(c => !bVisibleColumnsOnly || c.Visible).Take(arrHeaders.Length).ToList();
            XElement table = new XElement(ss + "Table");
            if (bIncludeHeader)
                table.Add(new XElement(ss + "Row", arrHeaders.Take(lstColumns.Count).Select(h =>
                    new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), h)))));
            IEnumerable<object> rows = bSelectedRowsOnly ? grid.SelectedItems.Cast<object>() : grid.Rows.Select(r => r.DataItem);
            foreach (object item in rows)
            {
                table.Add(new XElement(ss + "Row", lstColumns.Select(c =>
                    new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), GetBoundValue(item, c))))));
            }
            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Sheet1"), table)));
        }

        /// <summary>
        /// The text of the item's property that the column is bound to (a dotted path is followed).
        /// </summary>
        private static string GetBoundValue(object item, C1.Silverlight.FlexGrid.Column column)
        {
            if (column.Binding == null || column.Binding.Path == null || string.IsNullOrEmpty(column.Binding.Path.Path))
                return string.Empty;
            object value = item;
            foreach (string strPart in column.Binding.Path.Path.Split('.'))
            {
                if (value == null)
                    break;
                System.Reflection.PropertyInfo property = value.GetType().GetProperty(strPart);
                value = property == null ? null : property.GetValue(value, null);
            }
            return Convert.ToString(value);
        }
    }
}
