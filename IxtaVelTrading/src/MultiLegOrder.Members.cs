/*
 * Holds the shared state and helpers of MultiLegOrder, a view model for Spread, 2L and 3L orders
 * of up to three legs. The master fills build per-exchange lists from the user's instrument
 * master, and the field set-up methods clear legs, show, hide or lock fields by order type, and
 * apply price limits and user preferences. The leg look-ups send pipe-joined requests through a
 * new TradingWCFClient each time, and their completion callbacks split '#', '$' and '|' delimited
 * replies into expiry, strike and option-type lists and per-leg details. The string overload of
 * SetLegDetails stores each resolved leg's scrip key in dcLegScrips under "1" to "3" and makes it
 * the selected scrip. Most methods read Exchange, OrderType and InstrumentTypes, so
 * FillInstrumentTypes must run before the masters and look-ups that use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The members of MultiLegOrder that its two parts use: the masters, the per-leg
    /// look-ups and the field set-up.
    /// </summary>
    public partial class MultiLegOrder : BaseViewModel
    {
        public delegate void MultiLegRequest(MultiLegOERequest objRequest);
        public delegate void GetScripSymbolsEvent1(string strResponse);
        public delegate void GetScripSymbolsEvent2(string strResponse);
        public delegate void GetScripSymbolsEvent3(string strResponse);

        ScripKey objSelectedScripKey;
        List<ScripKey> lstScripKeys;
        int intPriceNumerator = 1, intPriceDenominator = 1, intGenNumerator = 1, intGenDenominator = 1;
        decimal decLTP;
        double dblSpreadPrice1, dblSpreadPrice2;

        #region Masters
        private void InitializeLegDict()
        {
            // Add throws on an existing key, so the dictionary is cleared before the three leg
            // keys are re-added with null; ClearLegN and SetLegDetails later write to these keys
            // with the indexer.
            dcLegScrips.Clear();
            dcLegScrips.Add("1", null);
            dcLegScrips.Add("2", null);
            dcLegScrips.Add("3", null);
        }

        /// <summary>
        /// Each exchange offers its derivative instruments for the legs.
        /// </summary>
        private void FillInstrumentTypes()
        {
            InstrumentTypes = new Dictionary<string, List<string>>();
            foreach (string strExch in User.AllowedExchangeList)
            {
                // Only exchanges the user may trade that also have an "<exchange>|DERIVATIVES"
                // entry get a key, so an allowed exchange without derivatives is absent here and
                // from every master built from InstrumentTypes.
                if (User.InstrumentMaster.ContainsKey(strExch + "|DERIVATIVES"))
                    InstrumentTypes[strExch] = User.InstrumentMaster[strExch + "|DERIVATIVES"];
            }
        }

        private void FillOrderTypeMaster()
        {
            OrderTypeMaster = new Dictionary<string, List<string>>();
            // Each exchange in InstrumentTypes gets the same three order types; FillOrderType
            // picks the first one, "Spread", by default.
            foreach (string strExch in InstrumentTypes.Keys)
                OrderTypeMaster[strExch] = new List<string> { "Spread", "2L", "3L" };
        }

        /// <summary>
        /// Keyed "exchange|order type": a spread may rest for the day, 2L and 3L orders are
        /// immediate-or-cancel.
        /// </summary>
        private void FillValidityMaster()
        {
            ValidityMaster = new Dictionary<string, List<string>>();
            foreach (string strExch in InstrumentTypes.Keys)
            {
                // ShowHideCOL treats an empty validity like "DAY", so COL can apply only to
                // spreads here.
                ValidityMaster[strExch + "|Spread"] = new List<string> { "DAY", "IOC" };
                ValidityMaster[strExch + "|2L"] = new List<string> { "IOC" };
                ValidityMaster[strExch + "|3L"] = new List<string> { "IOC" };
            }
        }

        private void FillBookType()
        {
            BookTypeList = new List<string> { "RL" };
        }

        private void FillOrderType(string strExch)
        {
            // An exchange without an entry gets an empty list, and OrderType then keeps its
            // earlier value.
            OrderTypeList = OrderTypeMaster.ContainsKey(strExch) ? OrderTypeMaster[strExch] : new List<string>();
            if (OrderTypeList.Count > 0)
                OrderType = OrderTypeList[0];
        }

        /// <summary>
        /// Leg 1 is filled last, so that in a spread its side sets leg 2 to the other side.
        /// </summary>
        private void FillBuySellDD(string strOrderType)
        {
            BuySellList2 = new List<string> { "BUY", "SELL" };
            // Only 3L gets sides for leg 3; the other order types get an empty list, so leg 3 has
            // no side to choose.
            BuySellList3 = strOrderType == "3L" ? new List<string> { "BUY", "SELL" } : new List<string>();
            BuySellList1 = new List<string> { "BUY", "SELL" };
        }

        /// <summary>
        /// A spread pairs futures; 2L and 3L orders may mix futures and options. The third leg
        /// is used by 3L only.
        /// </summary>
        private void FillInstrumentDropDowns(string strOrderType)
        {
            // Example: with instruments FUT1, OPT1 and FUT2 for the exchange, Spread keeps FUT1
            // and FUT2, while 2L and 3L keep all three; an exchange without an entry gives empty
            // lists.
            List<string> lstInst = InstrumentTypes.ContainsKey(Exchange) ? InstrumentTypes[Exchange] : new List<string>();
            if (strOrderType == "Spread")
                lstInst = lstInst.Where(a => a.StartsWith("FUT")).ToList();
            InstrumentList1 = lstInst;
            // Legs 2 and 3 get their own copies of the list.
            InstrumentList2 = new List<string>(lstInst);
            InstrumentList3 = strOrderType == "3L" ? new List<string>(lstInst) : new List<string>();
        }

        private void FillProductType1()
        {
            ProductTypeList1 = GetProductTypes(Instrument1);
        }

        private void FillProductType2()
        {
            ProductTypeList2 = GetProductTypes(Instrument2);
        }

        private void FillProductType3()
        {
            ProductTypeList3 = GetProductTypes(Instrument3);
        }

        private List<string> GetProductTypes(string strInstrument)
        {
            // Product types are keyed by the market segment ID of this exchange and instrument; an
            // unknown segment gives an empty list.
            string strMktSegId = TradingMethods.GetMarketSegmentID(Exchange, strInstrument);
            return User.ProductTypeMaster.ContainsKey(strMktSegId) ? User.ProductTypeMaster[strMktSegId] : new List<string>();
        }

        /// <summary>
        /// In isolated storage mode the exchange's derivative scrips come from the stored
        /// segment file.
        /// </summary>
        private void LoadSpreadScrips(string strExch)
        {
            // Without instrument types for the exchange there is no segment to name the file, so
            // ScripList keeps its value.
            if (!InstrumentTypes.ContainsKey(strExch) || InstrumentTypes[strExch].Count == 0)
                return;
            // The segment of the exchange's first derivative instrument names the file; for
            // example, a segment ID of 2 gives "2-Segment.txt".
            SegmentFileName = TradingMethods.GetMarketSegmentID(strExch, InstrumentTypes[strExch][0]) + "-Segment.txt";
            ScripList = ISManager<List<string>>.RetrieveScripList(SegmentFileName);
        }
        #endregion

        #region Field set-up
        private void ClearOrder()
        {
            ClearLeg1();
            ClearLeg2();
            ClearLeg3();
            // COL is unchecked together with the three legs.
            IsCOLChecked = false;
        }

        private void ClearLeg1()
        {
            Symbol1 = string.Empty;
            strExpDate1 = string.Empty;
            ExpiryDatesLDict1 = new Dictionary<string, string>();
            StrikePriceList1 = new List<string>();
            OptionTypeList1 = new List<string>();
            // NaN marks an empty quantity or price; SetDetailsByPreference also writes NaN when no
            // preferred quantity applies.
            Quantity1 = double.NaN;
            Price1 = double.NaN;
            strTokenNo1 = string.Empty;
            MarketLot1 = string.Empty;
            PriceTick1 = string.Empty;
            MarketSegID1 = 0;
            // The indexer keeps the key and only forgets the leg's resolved scrip.
            dcLegScrips["1"] = null;
        }

        private void ClearLeg2()
        {
            Symbol2 = string.Empty;
            strExpDate2 = string.Empty;
            ExpiryDatesLDict2 = new Dictionary<string, string>();
            StrikePriceList2 = new List<string>();
            OptionTypeList2 = new List<string>();
            Quantity2 = double.NaN;
            Price2 = double.NaN;
            strTokenNo2 = string.Empty;
            MarketLot2 = string.Empty;
            PriceTick2 = string.Empty;
            MarketSegID2 = 0;
            dcLegScrips["2"] = null;
        }

        private void ClearLeg3()
        {
            Symbol3 = string.Empty;
            strExpDate3 = string.Empty;
            ExpiryDatesLDict3 = new Dictionary<string, string>();
            StrikePriceList3 = new List<string>();
            OptionTypeList3 = new List<string>();
            Quantity3 = double.NaN;
            Price3 = double.NaN;
            strTokenNo3 = string.Empty;
            MarketLot3 = string.Empty;
            PriceTick3 = string.Empty;
            MarketSegID3 = 0;
            dcLegScrips["3"] = null;
        }

        /// <summary>
        /// NSE, NSECDS and BSECDS spreads are chosen from the spread symbol list.
        /// </summary>
        private void HideShowSpreadSymbol()
        {
            // Every other combination of order type and exchange collapses the spread symbol list.
            if (OrderType == "Spread" && (Exchange == "NSE" || Exchange == "NSECDS" || Exchange == "BSECDS"))
                SpreadSymbolEnDis = "Visible";
            else
                SpreadSymbolEnDis = "Collapsed";
        }

        /// <summary>
        /// When the legs come from a spread symbol their contract fields are locked, and leg 2
        /// takes the side opposite to leg 1.
        /// </summary>
        private void DisableFields()
        {
            // Depends on SpreadSymbolEnDis, so HideShowSpreadSymbol must run before this; with the
            // list shown, the contract fields of legs 1 and 2 are locked.
            bool bEnable = SpreadSymbolEnDis != "Visible";
            Inst1EnDis = bEnable;
            Inst2EnDis = bEnable;
            Symbol1EnDis = bEnable;
            Symbol2EnDis = bEnable;
            ExpDate1EnDis = bEnable;
            ExpDate2EnDis = bEnable;
            // In a spread, leg 2's side comes from ToggleBuySellForSpread, so the user cannot edit
            // it.
            BuySell2EnDis = OrderType != "Spread";
            // Leg 3 fields are enabled for 3L only, whatever the spread symbol state.
            Inst3EnDis = OrderType == "3L";
            Symbol3EnDis = OrderType == "3L";
            ExpDate3EnDis = OrderType == "3L";
            BuySell3EnDis = OrderType == "3L";
            Qty3EnDis = OrderType == "3L";
            Price3EnDis = OrderType == "3L";
        }

        /// <summary>
        /// Only option legs take a strike price and an option type.
        /// </summary>
        private void EnableDisableFields(int intLeg)
        {
            // GetLegInstrument turns a null instrument into an empty string, so a leg without an
            // instrument disables both fields instead of throwing.
            bool bOption = GetLegInstrument(intLeg).StartsWith("OPT");
            // A leg number outside 1 to 3 matches no case and changes nothing.
            switch (intLeg)
            {
                case 1: StkPr1EnDis = bOption; OptType1EnDis = bOption; break;
                case 2: StkPr2EnDis = bOption; OptType2EnDis = bOption; break;
                case 3: StkPr3EnDis = bOption; OptType3EnDis = bOption; break;
            }
        }

        private void ToggleBuySellForSpread(int intLeg)
        {
            // Only a change of leg 1 in a spread flips leg 2: BUY gives SELL, and SELL or any
            // other value gives BUY.
            if (OrderType == "Spread" && intLeg == 1)
                BuySell2 = BuySell1 == "BUY" ? "SELL" : "BUY";
        }

        /// <summary>
        /// COL is offered for the derivative segments 2, 13 and 38 with DAY validity; on
        /// segment 2 only to users allowed it.
        /// </summary>
        private void ShowHideCOL(string strIValidity)
        {
            int intMktSegId = 0;
            // The segment comes from the exchange's first derivative instrument; with none, or a
            // non-numeric ID, intMktSegId stays 0 and COL is collapsed.
            if (InstrumentTypes.ContainsKey(Exchange) && InstrumentTypes[Exchange].Count > 0)
                int.TryParse(TradingMethods.GetMarketSegmentID(Exchange, InstrumentTypes[Exchange][0]), out intMktSegId);
            // Example: segment 13 with validity "" or "DAY" shows COL, while segment 13 with "IOC"
            // collapses it.
            if ((intMktSegId == 2 || intMktSegId == 13 || intMktSegId == 38) && (strIValidity == string.Empty || strIValidity == "DAY"))
            {
                IsCOLVisible = "Visible";
                COLDisclaimer = ConfigManager.dMsgMaster["OE106"];
                // While modifying, IsCOLEnabled keeps its value; otherwise segments 13 and 38
                // always enable it and segment 2 does so only when the user flag allows it.
                if (!ModifyFlag)
                    IsCOLEnabled = intMktSegId != 2 || User.IsNSEFAOCOLAllowed;
            }
            else
                IsCOLVisible = "Collapsed";
        }

        private void SetPriceFormatter(int intMktSegId)
        {
            // The formatter uses the mapped segment ID, not the raw one passed in.
            PriceFormatter = TradingMethods.GetPriceFormatter("0", TradingMethods.GetMappedMarketSegmentId(intMktSegId));
        }

        private void SetMaximumPrice(int intMktSegId)
        {
            // Segments 13 and 38 are capped at 2147483647 / 10000000 = 214.7483647; other segments
            // get 99999999 unless the order is a spread, which keeps the earlier MaximumPrice.
            if (intMktSegId == 13 || intMktSegId == 38)
                MaximumPrice = 2147483647 / 10000000d;
            else if (OrderType != "Spread")
                MaximumPrice = 99999999;
        }

        /// <summary>
        /// A spread price may fall below zero by as much as it may rise.
        /// </summary>
        private void SetMinimumPrice(string strOrderType, int intMktSegId)
        {
            // Reads MaximumPrice, so SetMaximumPrice must run first; for example, a spread capped
            // at 214.7483647 gets a floor of -214.7483647, and other order types get 0.
            MinimumPrice = strOrderType == "Spread" ? -MaximumPrice : 0;
        }

        private void SetOrderPreference(string strMktSegId)
        {
            // Preferences are keyed by the segment ID string; with no match OrderPref is null and
            // SetDetailsByPreference does nothing.
            if (UserTradingPreferences.OrderPreference != null && UserTradingPreferences.OrderPreference.ContainsKey(strMktSegId))
                OrderPref = UserTradingPreferences.OrderPreference[strMktSegId];
            else
                OrderPref = null;
        }

        /// <summary>
        /// A chosen contract takes the preferred quantity (futures or options, in lots) and
        /// the preferred product type.
        /// </summary>
        private void SetDetailsByPreference(int intLeg)
        {
            if (OrderPref == null)
                return;
            // Options take OptQty and everything else, including an unset instrument, takes
            // FutQty.
            int intQty = GetLegInstrument(intLeg).StartsWith("OPT") ? OrderPref.OptQty : OrderPref.FutQty;
            // Any leg number other than 1 or 2 reads leg 3's values, here and in the product list
            // below.
            string strLot = intLeg == 1 ? MarketLot1 : intLeg == 2 ? MarketLot2 : MarketLot3;
            int intLot;
            // Quantity is preferred lots times the market lot: OptQty 2 with MarketLot "50" gives
            // 100. A missing, non-numeric or zero lot counts as 1, and a preferred quantity of 0
            // or less sets NaN.
            double dblQty = intQty > 0 ? intQty * (int.TryParse(strLot, out intLot) && intLot > 0 ? intLot : 1) : double.NaN;
            List<string> lstProd = intLeg == 1 ? ProductTypeList1 : intLeg == 2 ? ProductTypeList2 : ProductTypeList3;
            // The quantity is always written, but the preferred product type is applied only when
            // the leg's product list contains it.
            bool bProd = lstProd != null && lstProd.Contains(OrderPref.DefaultProductType);
            switch (intLeg)
            {
                case 1: Quantity1 = dblQty; if (bProd) ProductType1 = OrderPref.DefaultProductType; break;
                case 2: Quantity2 = dblQty; if (bProd) ProductType2 = OrderPref.DefaultProductType; break;
                case 3: Quantity3 = dblQty; if (bProd) ProductType3 = OrderPref.DefaultProductType; break;
            }
        }
        #endregion

        #region Leg look-ups
        private string GetLegInstrument(int intLeg)
        {
            // Anything other than 1 or 2 reads Instrument3; null becomes empty, so callers'
            // StartsWith calls do not throw.
            return (intLeg == 1 ? Instrument1 : intLeg == 2 ? Instrument2 : Instrument3) ?? string.Empty;
        }

        /// <summary>
        /// field=value pairs joined by '|': template, segment, instrument and symbol of the leg,
        /// then the given pairs.
        /// </summary>
        private string CreateLegRequest(int intLeg, params string[] arrFields)
        {
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append(((int)MessageFields.Filler) + "=" + User.SITemplateId);
            // Each field name is the integer value of its MessageFields member. For example, leg 1
            // with segment 2, instrument FUT1 and symbol S gives
            // "<Filler>=<template>|<MktSegId>=2|<Instrument>=FUT1|<Symbol>=S".
            sbRequest.Append("|" + ((int)MessageFields.MktSegId) + "=" + (intLeg == 1 ? MarketSegID1 : intLeg == 2 ? MarketSegID2 : MarketSegID3));
            sbRequest.Append("|" + ((int)MessageFields.Instrument) + "=" + GetLegInstrument(intLeg));
            sbRequest.Append("|" + ((int)MessageFields.Symbol) + "=" + (intLeg == 1 ? Symbol1 : intLeg == 2 ? Symbol2 : Symbol3));
            // Extra pairs are appended as given, so callers pass them already formed as
            // "tag=value".
            foreach (string strField in arrFields)
                sbRequest.Append("|" + strField);
            return sbRequest.ToString();
        }

        private string GetLegExpiry(int intLeg)
        {
            // Like GetLegInstrument, a leg other than 1 or 2 reads leg 3, and null becomes empty.
            return (intLeg == 1 ? ExpiryDate1 : intLeg == 2 ? ExpiryDate2 : ExpiryDate3) ?? string.Empty;
        }

        /// <summary>
        /// The reply holds the expiry dates and the option types, each '#'-separated, the two
        /// lists joined by '$'.
        /// </summary>
        private void BindFuturesNOptionsFields(int intLeg)
        {
            TradingWCFClient objClient = new TradingWCFClient();
            // The lambda captures intLeg, so the reply fills the lists of the leg that asked for
            // it.
            objClient.LoadScripExpDateNOptionTypeCompleted += (s, e) =>
            {
                try
                {
                    // The session is validated only for a reply without error; an error or a false
                    // status leaves the leg's lists unchanged.
                    if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                    if (e.Error != null || !e.Result.ResponseStatus)
                        return;
                    string[] arrLists = e.Result.ResponseString.Split('$');
                    // Distinct runs before ToDictionary, which would throw on a repeated date;
                    // each date maps to itself, so "D1#D1#D2" gives {D1: D1, D2: D2}.
                    Dictionary<string, string> dcExpiry = SplitList(arrLists[0]).Distinct().ToDictionary(x => x, x => x);
                    // Option types are kept only for an option leg and only when the '$' part
                    // exists; other legs get an empty list.
                    List<string> lstOptTypes = arrLists.Length > 1 && GetLegInstrument(intLeg).StartsWith("OPT") ? SplitList(arrLists[1]) : new List<string>();
                    switch (intLeg)
                    {
                        case 1: ExpiryDatesLDict1 = dcExpiry; OptionTypeList1 = lstOptTypes; break;
                        case 2: ExpiryDatesLDict2 = dcExpiry; OptionTypeList2 = lstOptTypes; break;
                        case 3: ExpiryDatesLDict3 = dcExpiry; OptionTypeList3 = lstOptTypes; break;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("MultiLegOrder.cs", "BindFuturesNOptionsFields", ex);
                }
            };
            objClient.LoadScripExpDateNOptionTypeAsync(CreateLegRequest(intLeg), User.OCToken, User.OCTransactionId);
        }

        private void BindStrikePrice(int intLeg)
        {
            // Without an expiry no request is sent and the strike list keeps its value.
            if (GetLegExpiry(intLeg).Trim() == string.Empty)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripStrikePriceCompleted += (s, e) =>
            {
                try
                {
                    if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                    if (e.Error != null || !e.Result.ResponseStatus)
                        return;
                    // SplitList drops blank parts, so a trailing '#' adds no empty strike.
                    List<string> lstStrikes = SplitList(e.Result.ResponseString);
                    switch (intLeg)
                    {
                        case 1: StrikePriceList1 = lstStrikes; break;
                        case 2: StrikePriceList2 = lstStrikes; break;
                        case 3: StrikePriceList3 = lstStrikes; break;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("MultiLegOrder.cs", "BindStrikePrice", ex);
                }
            };
            objClient.LoadScripStrikePriceAsync(CreateLegRequest(intLeg, "33=" + GetLegExpiry(intLeg)), User.OCToken, User.OCTransactionId);
        }

        private void GetScripDetailsForFutures(int intLeg)
        {
            if (GetLegExpiry(intLeg).Trim() == string.Empty)
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            // The completion passes the result and the error on, and SetLegDetails decides whether
            // to apply them.
            objClient.LoadScripDetailsForFuturesCompleted += (s, e) => SetLegDetails(intLeg, e.Result, e.Error);
            objClient.LoadScripDetailsForFuturesAsync(CreateLegRequest(intLeg, "33=" + GetLegExpiry(intLeg)), User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// An option leg is known once expiry, strike and option type are all chosen.
        /// </summary>
        private void GetScripDetailsForOptions(int intLeg)
        {
            string strStrike = intLeg == 1 ? StrikePrice1 : intLeg == 2 ? StrikePrice2 : StrikePrice3;
            string strOptType = intLeg == 1 ? OptionType1 : intLeg == 2 ? OptionType2 : OptionType3;
            // Nothing is sent until expiry, strike and option type are all set, so a partly chosen
            // option leg keeps its earlier details.
            if (GetLegExpiry(intLeg).Trim() == string.Empty || string.IsNullOrEmpty(strStrike) || string.IsNullOrEmpty(strOptType))
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripDetailsForOptionsCompleted += (s, e) => SetLegDetails(intLeg, e.Result, e.Error);
            // Tags 33, 34 and 35 carry the expiry, strike and option type, in that order.
            objClient.LoadScripDetailsForOptionsAsync(CreateLegRequest(intLeg, "33=" + GetLegExpiry(intLeg), "34=" + strStrike, "35=" + strOptType), User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// The reply has the tag|value pairs of Order.PopulateOrderEntry, '$'-separated: token
        /// (7), market lot (47), price tick (48) and decimal locator (399).
        /// </summary>
        private void SetLegDetails(int intLeg, WebGenericResponse objResponse, Exception objError)
        {
            try
            {
                CommonMethods.ValidateSession(objResponse);
                // Details are applied only without an error and with a true status; an exception
                // thrown while parsing in the string overload is caught and logged here.
                if (objError == null && objResponse.ResponseStatus)
                    SetLegDetails(intLeg, objResponse.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MultiLegOrder.cs", "SetLegDetails", ex);
            }
        }

        private void SetLegDetails(int intLeg, string strResponse)
        {
            // Tags 7, 47, 48 and 399 must all be present, because the indexer throws on a missing
            // key and the caller logs the exception.
            Dictionary<string, string> dic = ParseTags(strResponse);
            // A locator of "0" becomes 100, so the tick division never divides by zero; tick "5"
            // with locator "100" gives an increment of 0.05.
            int intDecLoc = dic["399"] != "0" ? Convert.ToInt32(dic["399"]) : 100;
            int intLot = Convert.ToInt32(dic["47"]);
            double dblTick = Convert.ToDouble(dic["48"]) / intDecLoc;
            switch (intLeg)
            {
                case 1:
                    MarketLot1 = dic["47"]; PriceTick1 = dic["48"]; DecimalLocator1 = intDecLoc;
                    IncrementLot1 = intLot; IncrementPriceTick1 = dblTick; TokenNo1 = dic["7"];
                    break;
                case 2:
                    MarketLot2 = dic["47"]; PriceTick2 = dic["48"]; DecimalLocator2 = intDecLoc;
                    IncrementLot2 = intLot; IncrementPriceTick2 = dblTick; TokenNo2 = dic["7"];
                    break;
                case 3:
                    MarketLot3 = dic["47"]; PriceTick3 = dic["48"]; DecimalLocator3 = intDecLoc;
                    IncrementLot3 = intLot; IncrementPriceTick3 = dblTick; TokenNo3 = dic["7"];
                    break;
            }
            ScripKey objKey = new ScripKey();
            // The scrip key pairs the leg's segment with its token, so the segment ID must be set
            // before this runs.
            objKey.MktSegId = intLeg == 1 ? MarketSegID1 : intLeg == 2 ? MarketSegID2 : MarketSegID3;
            objKey.Token = dic["7"];
            dcLegScrips[intLeg.ToString()] = objKey;
            // Every resolved leg becomes SelectedScripKey, so the leg resolved last is the one
            // selected.
            SelectedScripKey = objKey;
        }

        /// <summary>
        /// The spread symbols of the exchange come as '#'-separated key|name pairs.
        /// </summary>
        private void FillSpreadDropDown(string strExch)
        {
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadSpreadSymbolsCompleted += (s, e) =>
            {
                try
                {
                    if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                    if (e.Error != null || !e.Result.ResponseStatus)
                        return;
                    Dictionary<string, string> dcSpread = new Dictionary<string, string>();
                    // Pairs without a '|' are dropped, and a repeated key keeps its last name
                    // because the indexer overwrites.
                    foreach (string[] arrPair in SplitList(e.Result.ResponseString).Select(x => x.Split('|')).Where(x => x.Length > 1))
                        dcSpread[arrPair[0]] = arrPair[1];
                    // The symbol list is replaced whole, and only on success.
                    NSESpreadSymbolDict = dcSpread;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("MultiLegOrder.cs", "FillSpreadDropDown", ex);
                }
            };
            objClient.LoadSpreadSymbolsAsync(User.SITemplateId + "|" + strExch, User.OCToken, User.OCTransactionId);
        }

        /// <summary>
        /// A spread symbol names both legs. The reply holds the two legs, joined by '#', each
        /// as '$'-separated tag|value pairs: instrument (30), symbol (31), expiry (33) and the
        /// details of SetLegDetails.
        /// </summary>
        private void FillScripsFromSpreadDD(string strSpreadKey)
        {
            if (string.IsNullOrEmpty(strSpreadKey))
                return;
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripFromSpreadSymbolCompleted += (s, e) =>
            {
                try
                {
                    if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                    if (e.Error != null || !e.Result.ResponseStatus)
                        return;
                    string[] arrLegs = e.Result.ResponseString.Split('#');
                    // Only the first two legs are read: a reply with more is cut at two, and one
                    // with a single leg fills only leg 1.
                    for (int i = 0; i < arrLegs.Length && i < 2; i++)
                    {
                        Dictionary<string, string> dic = ParseTags(arrLegs[i]);
                        if (i == 0)
                        {
                            // The fields are written directly, and the view learns of Instrument1
                            // and Symbol1 through the RaisePropertyChanged calls below.
                            strInstrument1 = dic["30"]; strSymbol1 = dic["31"];
                            MarketSegID1 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, strInstrument1));
                            MapMktSegID1 = TradingMethods.GetMappedMarketSegmentId(MarketSegID1);
                            // The expiry list holds only the spread's single date, mapped to
                            // itself.
                            ExpiryDatesLDict1 = new Dictionary<string, string> { { dic["33"], dic["33"] } };
                            RaisePropertyChanged("Instrument1");
                            RaisePropertyChanged("Symbol1");
                        }
                        else
                        {
                            strInstrument2 = dic["30"]; strSymbol2 = dic["31"];
                            MarketSegID2 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, strInstrument2));
                            MapMktSegID2 = TradingMethods.GetMappedMarketSegmentId(MarketSegID2);
                            ExpiryDatesLDict2 = new Dictionary<string, string> { { dic["33"], dic["33"] } };
                            RaisePropertyChanged("Instrument2");
                            RaisePropertyChanged("Symbol2");
                        }
                        // Runs after the segment IDs above are set, because the string overload
                        // builds the leg's scrip key from them.
                        SetLegDetails(i + 1, arrLegs[i]);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("MultiLegOrder.cs", "FillScripsFromSpreadDD", ex);
                }
            };
            // The request is "template|exchange|spread key".
            objClient.LoadScripFromSpreadSymbolAsync(User.SITemplateId + "|" + Exchange + "|" + strSpreadKey, User.OCToken, User.OCTransactionId);
        }

        private static Dictionary<string, string> ParseTags(string strResponse)
        {
            // Each '$' part must split into at least two pieces on Constants.C_PIPE; the first is
            // the key, the second the value, and any further pieces are ignored. A repeated tag
            // makes ToDictionary throw.
            return strResponse.Split('$').Select(x => x.Split(Constants.C_PIPE)).Where(x => x.Length > 1).ToDictionary(x => x[0], x => x[1]);
        }

        private static List<string> SplitList(string strList)
        {
            // Empty or whitespace parts are dropped, so "A##B#" gives [A, B]; kept parts are not
            // trimmed.
            return strList.Split('#').Where(x => x.Trim() != string.Empty).ToList();
        }
        #endregion
    }
}
