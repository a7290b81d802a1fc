/*
 * Routes a menu id chosen in the trading terminal to the screen it opens. InvokeMenu resolves a
 * Menu, either from MenuManager.GetMenuEntity or from the caller, and a string switch passes it
 * with an untyped parameter array to one private handler per id. For the two chart ids it instead
 * builds a query-string URL and calls the hosting page's OpenHTMLCharts function. Most handlers
 * get an entity from UIManager.AddUIEntity, create a view when its UIControl holds none (many also
 * do so whenever parameters arrive), then select that control in its C1TabControl. Order-entry ids
 * go through InvokeOrderEntry, which validates the request and then has InvokeOEBasedOnMenu build
 * or reset a spot or derivatives ticket. ConvertToScripDetails turns either a MWData row or a
 * Scrip into the Scrip most handlers need.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Silverlight;
using IxtaVel.Common;
using System.Reflection;
using System.ServiceModel;
using IxtaVelApi;
using IxtaVel.Trading;
using System.Windows;
using System.Windows.Browser;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Manages the menu invocations.
    /// </summary>
    public class TradingMenuManager
    {
        /// <summary>
        /// Public and static, so one list is created when the class is first used and is shared by
        /// every caller that reaches it.
        /// </summary>
        public static List<IxtaVel.Common.Menu> MenuList = new List<IxtaVel.Common.Menu>();

        /// <summary>
        /// Held statically like MenuList, so a single SLDataSet instance is shared by every caller
        /// for the life of the application.
        /// </summary>
        public static SLDataSet SLMenus = new SLDataSet();
        
        /// <summary>
        /// Function common for all Menu Invokes. Based on MenuId switch is invoked to appropriate function.
        /// </summary>
        /// <param name="sMenuId">String the Menu Id.</param>
        /// <param name="param">Object array containing the parameters for Menu, optional.</param>
        /// <param name="objMen">Menu object, optional.</param>
        public static bool InvokeMenu(string sMenuId, object[] param, object objMen = null)
        {
            // The result is true on every path except the order-entry cases, which pass on
            // InvokeOrderEntry's answer. An exception caught below still yields true. An id
            // matching no case does nothing and also returns true. A caller can therefore read
            // false only as the order ticket being refused or failing to open.
            try
            {
                // A Menu supplied by the caller is used as is and GetMenuEntity is not called;
                // otherwise the entity for sMenuId is looked up and wrapped. The 'as' cast turns
                // any other object type into null, and the handlers below read objMenu's MenuId
                // and header, so objMen must be a Menu or null.
                IxtaVel.Common.Menu objMenu = objMen == null ? new IxtaVel.Common.Menu(MenuManager.GetMenuEntity(sMenuId)) : (objMen as IxtaVel.Common.Menu);
                
                // A switch on a string compares the id text exactly and by ordinal, so "0201" or "
                // 201" match no case and fall through to return true.
                switch (sMenuId)
                {
                    // The three order-entry ids share one path. Menu 1001 keeps the Menu resolved
                    // above and may pass a null param, which InvokeOrderEntry later turns into a
                    // BUY ticket.
                    case "1001":
                    case "1010":
                    case "1011":
                        // Only 1010 and 1011 get a default array when param is null, with the side
                        // fixed by the id: 1010 gives {"BUY", null} and 1011 gives {"SELL", null}.
                        // When the caller passes an array, its own param[0] is the side and the id
                        // does not override it, so 1011 with {"BUY", request} opens a BUY ticket.
                        if (param == null && sMenuId != "1001") param = sMenuId == "1010" ? new object[] { "BUY", null } : new object[] { "SELL", null };
                        // Buy and sell open the ticket of the attached request's contract with their
                        // side, the spot ticket (menu 1001) when no request is attached.
                        if (sMenuId != "1001") objMenu = new IxtaVel.Common.Menu(MenuManager.GetMenuEntity(param[1] is OrderEntryRequest objOERequest ? OrderManager.GetOEMenuId(objOERequest.MarketSegID, objOERequest.Instrument, objOERequest.IsSpread) : OrderManager.C_S_OE_SPOT_MENUID));
                        // The bool goes straight back to the caller. A ticket refused by
                        // InvokeOrderEntry is the one way InvokeMenu yields false.
                        return InvokeOrderEntry(objMenu, param);
                    // Menu 1002 skips the remapping above: its own Menu is used, and any side in
                    // param[0] goes through unchanged, defaulting to BUY when param is null.
                    case "1002":
                        return InvokeOrderEntry(objMenu, param);
                    case "1003":
                    // Both ids reach the same Best5 handler. The Menu handed over still carries
                    // whichever id was chosen, so AddUIEntity receives that id's Menu.
                    case "1012":
                        InvokeB5(objMenu, param);
                        break;
                    case "1009":
                        InvokeCombinedDepth(objMenu, param);
                        break;
                    // Case 1004 opens a chart through the hosting HTML page rather than a tab. No
                    // UIManager entity is created, and objMenu is not used on this path.
                    case "1004":
                        #region Charts
                        {

                            // Host.Source is the address of the application package itself, not of
                            // the HTML page that hosts it.
                            string Url = Application.Current.Host.Source.AbsoluteUri;
                            // Keeps everything before "/ClientBin"; for example
                            // ".../app/ClientBin/Trading.xap" becomes ".../app". If the address
                            // has no "/ClientBin", IndexOf returns -1 and Substring throws
                            // ArgumentOutOfRangeException. The outer catch then logs it and
                            // returns true without opening a chart.
                            Url = Url.Substring(0, Url.IndexOf("/ClientBin"));

                            // The Product value sent in the query is "IXTAVELEXE" when the
                            // application runs out of the browser and "IXTAVEL" when it runs
                            // inside a page.
                            string contID = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";

                            // params is one pipe-separated list in fixed positions: Token,
                            // MktSegId, Symbol, InstrumentName, Series, ExpiryDate, StrikePrice,
                            // OptionType, three literal 0s, MarketLot, PriceTick, DecimalLocator,
                            // ExchangeName, ISIN, a literal 0, an empty field, then SPOS, so the
                            // tail reads "...|ISIN|0||SPOS". Each scrip field is escaped by
                            // EncodeChartField, so a pipe or ampersand inside a value cannot shift
                            // positions; the user fields after it are appended as they are.
                            // param[0] is resolved again for every field, and a null param throws
                            // and is logged.
                            Url = Url + "/;?params=" + EncodeChartField(ConvertToScripDetails(param[0]).ScripDet.Token) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ScripDet.MktSegId) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).Symbol) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).InstrumentName) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).Series) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ExpiryDate) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).StrikePrice) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).OptionType) + "|0|0|0|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).MarketLot) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).PriceTick) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).DecimalLocator) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ExchangeName) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ISIN) + "|0|" +
                                                    "|" + EncodeChartField(ConvertToScripDetails(param[0]).SPOS) +
                                                    "&MenuId=5555" + "&UserID=" + User.UserId + "&GroupId=" + User.GroupId +
                                                    "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP + "&UserCode=" + User.UserCode + "&GroupCode=" + User.GroupCode + "&Product=" + contID;

                            // HtmlPage.Window.Invoke calls the JavaScript function named
                            // OpenHTMLCharts on the hosting page, passing the URL followed by
                            // three empty strings.
                            System.Windows.Browser.HtmlPage.Window.Invoke("OpenHTMLCharts", Url, "", "", "");
                        }
                        #endregion
                        break;
                    // Case 227 follows the same steps as 1004 with three differences: the segment
                    // field is MapMktSegId instead of MktSegId, the target page is
                    // IxtaVelAllied.aspx, and ContractCode is appended as a last query parameter.
                    case "227":
                        #region Charts
                        {

                            string Url = Application.Current.Host.Source.AbsoluteUri;
                            Url = Url.Substring(0, Url.IndexOf("/ClientBin"));

                            string contID = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";

                            // A DecimalLocator of "0" is changed to "100" before the URL is built,
                            // so that field reads "100" rather than "0". The assignment lands on
                            // the object ConvertToScripDetails returns. When param[0] is itself a
                            // Scrip, that is the caller's own object, which keeps "100" after the
                            // chart opens.
                            if (ConvertToScripDetails(param[0]).DecimalLocator == "0")
                                ConvertToScripDetails(param[0]).DecimalLocator = "100";

                            // Field positions match case 1004. Only the segment field and the
                            // trailing ContractCode differ, and ContractCode is escaped like the
                            // scrip fields.
                            Url = Url + @"/IxtaVelAllied.aspx?params=" + EncodeChartField(ConvertToScripDetails(param[0]).ScripDet.Token) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ScripDet.MapMktSegId) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).Symbol) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).InstrumentName) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).Series) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ExpiryDate) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).StrikePrice) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).OptionType) + "|0|0|0|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).MarketLot) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).PriceTick) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).DecimalLocator) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ExchangeName) + "|" +
                                                    EncodeChartField(ConvertToScripDetails(param[0]).ISIN) + "|0|" +
                                                    "|" + EncodeChartField(ConvertToScripDetails(param[0]).SPOS) +
                                                    "&MenuId=5555" + "&UserID=" + User.UserId + "&GroupId=" + User.GroupId +
                                                    "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP + "&UserCode=" + User.UserCode + "&GroupCode=" + User.GroupCode + "&Product=" + contID + "&ContractCode="+EncodeChartField(ConvertToScripDetails(param[0]).ContractCode);

                            // Uses the same OpenHTMLCharts page function as case 1004, only with
                            // the allied page's URL.
                            object obj = System.Windows.Browser.HtmlPage.Window.Invoke("OpenHTMLCharts", Url, "", "", "");
                        }
                        #endregion
                        break;
                    case "201":
                        InvokeMarketWatch(objMenu, param);
                        break;
                    // Menu 250 reuses the MarketWatchUI class with fixed constructor arguments
                    // rather than a view class of its own.
                    case "250":
                        InvokePivotPointWatch(objMenu, param);
                        break;
                    // Menu 202 builds an IndexInfo view, the same class that InvokeIndexInfo
                    // creates.
                    case "202":
                        InvokeIndexWatch(objMenu, param);
                        break;
                    case "203":
                        InvokeTradeBook(objMenu, param);
                        break;
                    case "204":
                        InvokeOrderBook(objMenu, param);
                        break;
                    case "205":
                        InvokeNetPosition(objMenu, param);
                        break;
                    case "216":
                        InvokeBrokerMessages(objMenu, param);
                        break;
                    case "217":
                        InvokeOrderMessages(objMenu, param);
                        break;
                    case "218":
                        InvokeExchangeMessages(objMenu, param);
                        break;
                    case "208":
                        InvokeLimitsSets(objMenu, param);
                        break;
                    case "220":
                        InvokeMyConnectionInfo(objMenu, param);
                        break;
                    case "213":
                        InvokeMostActiveSecurities(objMenu, param);
                        break;
                    case "219":
                        InvokeBrokerInfo(objMenu, param);
                        break;
                    case "215":
                        InvokeMarketMovement(objMenu, param);
                        break;
                    case "221":
                        InvokeTradeHistory(objMenu, param);
                        break;
                    // Both ids share InvokeStockView, which derives the view's stock type from
                    // objMenu.MenuId: 206 gives 0 and 245 gives 1.
                    case "206":
                    case "245":
                        InvokeStockView(objMenu, param);
                        break;
                    case "207":
                        InvokeFundView(objMenu, param);
                        break;
                    case "263":
                        InvokeMyPortfolio(objMenu, param);
                        break;
                    case "209":
                        InvokeOnlineMessage(objMenu, param);
                        break;
                    case "210":
                        InvokeMarketStatus(objMenu, param);
                        break;
                    case "211":
                        InvokeSecurityInfo(objMenu, param);
                        break;
                    case "212":
                        InvokeContractInfo(objMenu, param);
                        break;
                    case "233":
                        InvokeAuctionStatus(objMenu, param);
                        break;
                    case "214":
                        InvokeTopGainersLosers(objMenu, param);
                        break;
                    case "228":
                        InvokeIndexDetails(objMenu, param);
                        break;
                    // Both ids share InvokeCalculator, which picks a different calculator class
                    // for each id.
                    case "223":
                    case "224":
                        InvokeCalculator(objMenu, param);
                        break;
                    case "256":
                        InvokePivotPointCalculator(objMenu, param);
                        break;
                    case "226":
                        InvokeSpanMargin(objMenu, param);
                        break;
                    case "229":
                        InvokeLinks(objMenu, param);
                        break;
                    case "1005":
                        InvokeFundsReport(objMenu, param);
                        break;
                    case "1006":
                        InvokeFundAllocationReport(objMenu, param);
                        break;
                    case "1007":
                        InvokeCollateralBenefitReport(objMenu, param);
                        break;
                    case "1008":
                        InvokeCreditForSaleReport(objMenu, param);
                        break;
                    case "234":
                        InvokeMarginReport(objMenu, param);
                        break;
                    case "235":
                        InvokeConsolidatedNetPosition(objMenu, param);
                        break;
                    case "236":
                        InvokeAlerts(objMenu, param);
                        break;
                    case "237":
                        InvokeAlertsLog(objMenu, param);
                        break;
                    // Menu "2" shows the same TopGainersLosers view as 214 through a separate
                    // handler with different login and reuse rules.
                    case "2":
                        InvokeTopGainersLosersReport(objMenu, param);
                        break;
                    case "238":
                        InvokeBulkOrderEntry(objMenu, param);
                        break;
                    case "244":
                        InvokeCurrencyCalculator(objMenu, param);
                        break;
                    case "248":
                        InvokeRetracementCalculator(objMenu, param);
                        break;
                    case "249":
                        InvokeExtensionCalculator(objMenu, param);
                        break;
                    case "246":
                        InvokeSmartOrder(objMenu, param);
                        break;
                    case "257":
                        InvokeOptionsChain(objMenu, param);
                        break;
                    case "251":
                        InvokeSmartOrderLogs(objMenu, param);
                        break;
                    case "253":
                        InvokeOrderBookHistory(objMenu, param);
                        break;
                    case "254":
                        InvokeDerivativeWatch(objMenu, param);
                        break;
                    case "252":
                        InvokeWhatIfAnalysis(objMenu, param);
                        break;
                    case "247":
                        InvokeMultiLegOrderEntry(objMenu, param);
                        break;
                    case "267":
                        InvokeMultiLegOrderBook(objMenu, param);
                        break;
                    case "269":
                        InvokeEventScanner(objMenu, param);
                        break;
                    case "286":
                        InvokeExchangeMaster(objMenu, param);
                        break;
                    case "289":
                        InvokeExchangeStatistics(objMenu, param);
                        break;
                    case "287":
                        InvokePurchasePower(objMenu, param);
                        break;
                    case "288":
                        InvokeHoldings(objMenu, param);
                        break;
                    case "290":
                        InvokeTradeTicker(objMenu, param);
                        break;
                    case "268":
                        InvokeThirdPartyWidget(objMenu, param);
                        break;
                    case "292":
                        InvokeFilterWatch(objMenu, param);
                        break;
                    case "293":
                        InvokeRecommendationHistory(objMenu, param);
                        break;
                }
                // Reached after every case that breaks, and also for any id the switch does not
                // list.
                return true;
            }
            catch (Exception ex)
            {
                // An exception from the Menu lookup, the chart URL building, or a handler without
                // its own try block is logged under "InvokeMenu", and the method still reports
                // true.
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMenu", ex);
                return true;
            }
        }

        /// <summary>
        /// Returns a chart parameter value escaped for use in a query string.
        /// </summary>
        private static string EncodeChartField(object value)
        {
            // Convert.ToString of a null object gives an empty string, and the ?? turns a null
            // ToString result into one as well, so a missing field becomes an empty slot between
            // pipes. EscapeDataString then percent-encodes reserved characters: "A&B|C" becomes
            // "A%26B%7CC". A value therefore cannot add separators or query parameters to the
            // chart URL.
            return Uri.EscapeDataString(Convert.ToString(value) ?? string.Empty);
        }

        /// <summary>
        /// Builds a new TradeTicker on every call and sets it as the entity's content, replacing
        /// any ticker that entity already showed; param is not read.
        /// </summary>
        private static void InvokeTradeTicker(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                TradeTicker objTT = new TradeTicker();
                objUIEntity.UIControl.Content = objTT;
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSmartOrderLogs", ex);
            }
        }

        /// <summary>
        /// Every call replaces the entity's content with a new ViewHoldings. param[0] is handed
        /// over only when it is an Order: the 'as' cast gives null for any other type, which
        /// matches the no-parameter case. An empty array throws IndexOutOfRangeException on
        /// param[0], which is logged, and the content is left unchanged.
        /// </summary>
        private static void InvokeHoldings(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                ViewHoldings objVH = null;

                if (param != null)
                {
                    objVH = new ViewHoldings(param[0] as Order);
                }
                else
                    objVH = new ViewHoldings(null);
                
                objUIEntity.UIControl.Content = objVH;
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeHoldings", ex);
            }
        }

        /// <summary>
        /// Installs a fresh PurchasePower view on each call, replacing the one the entity held;
        /// param is not read.
        /// </summary>
        private static void InvokePurchasePower(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                PurchasePower objPP = new PurchasePower();
                objUIEntity.UIControl.Content = objPP;
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokePurchasePower", ex);
            }
        }

        /// <summary>
        /// Replaces the content with a new OrderBookHistory on every call, whether or not
        /// parameters are given.
        /// </summary>
        private static void InvokeOrderBookHistory(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                OrderBookHistory objOBH = new OrderBookHistory();
                objUIEntity.UIControl.Content = objOBH;
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSmartOrderLogs", ex);
            }
        }

        /// <summary>
        /// Puts a new SmartOrderLogs view into the entity on each call; the parameter array is
        /// ignored.
        /// </summary>
        private static void InvokeSmartOrderLogs(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                SmartOrderLogs objSOL = new SmartOrderLogs();
                objUIEntity.UIControl.Content = objSOL;
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSmartOrderLogs", ex);
            }
        }

        /// <summary>
        /// Smart order routing opens only when these checks pass in order: LoginMode is 2;
        /// InstrumentName is exactly "EQUITIES" (checked only when a scrip is passed); both NSECASH
        /// and BSECASH logins are "ON"; and both NSEEQStatus and BSEEQStatus read "OPEN" in any
        /// letter case. The first failing check decides which information box appears, and nothing
        /// opens. A non-null array with fewer than two elements matches neither outer branch, so
        /// the call returns silently.
        /// </summary>
        private static void InvokeSmartOrder(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                // The scrip path needs at least two elements. param[0] is the scrip; param[1] is
                // not read here.
                if (param != null && param.Count() > 1)
                {
                    // The text form of LoginMode is compared, so only a value whose ToString is
                    // exactly "2" passes. Every other mode shows the refresh-mode message.
                    if (User.LoginMode.ToString() == "2")
                    {
                        // The comparison is exact and case-sensitive: "Equities" or a name with
                        // trailing spaces fails and shows the EQUITIES-only message.
                        if (ConvertToScripDetails(param[0]).InstrumentName == "EQUITIES")
                        {
                            // LoginAllowed is keyed by each segment's numeric value written as
                            // text. The sbyte cast comes before ToString, so the enum member's
                            // name is never the key. Both cash segments must read exactly "ON".
                            if (User.LoginAllowed[((sbyte)MarketSegments.NSECASH).ToString()] == "ON" && User.LoginAllowed[((sbyte)MarketSegments.BSECASH).ToString()] == "ON")
                            {
                                // ToUpper makes the check case-insensitive, so "Open" passes. A
                                // null status string throws NullReferenceException, which the
                                // catch below logs.
                                if (MktStatusInfo.NSEEQStatus.ToUpper() == "OPEN" && MktStatusInfo.BSEEQStatus.ToUpper() == "OPEN")
                                {
                                    UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                                    SmartOrderRouting objSmart = null;

                                    // A null Content marks the first open for this entity, so a
                                    // new router is built from the scrip. Otherwise the existing
                                    // view is reused and pointed at the new scrip below.
                                    if (objUIEntity.UIControl.Content == null)
                                    {
                                        if (param != null && param.Count() > 1)
                                        {
                                            // The scrip goes straight to the constructor. The
                                            // second argument is true on this path and false on
                                            // the no-parameter path further down.
                                            objSmart = new SmartOrderRouting(ConvertToScripDetails(param[0]), true);
                                        }
                                        else
                                        {
                                            objSmart = new SmartOrderRouting(null, true);
                                            if (param != null)
                                            {
                                                objSmart.StopPreviousScripRequest(ConvertToScripDetails(param[0]));
                                                objSmart.PopulateCurrentScripDetails(ConvertToScripDetails(param[0]));
                                                objSmart.PopulateUnderlyingScripDetails(ConvertToScripDetails(param[0]));
                                            }
                                        }
                                        objUIEntity.UIControl.Content = objSmart;
                                    }
                                    else
                                    {
                                        // The existing content is taken as a SmartOrderRouting.
                                        // The 'as' cast yields null for anything else, and the
                                        // calls below then throw and are logged.
                                        objSmart = objUIEntity.UIControl.Content as SmartOrderRouting;
                                        if (param != null)
                                        {
                                            // The calls run in this order:
                                            // StopPreviousScripRequest is given the new scrip
                                            // first, then the scrip's own details and its
                                            // underlying details are filled in.
                                            objSmart.StopPreviousScripRequest(ConvertToScripDetails(param[0]));
                                            objSmart.PopulateCurrentScripDetails(ConvertToScripDetails(param[0]));
                                            objSmart.PopulateUnderlyingScripDetails(ConvertToScripDetails(param[0]));
                                        }
                                    }
                                    ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
                                }
                                else
                                    MELBERENMessageBox.Show("Smart Order Routing not available in Pre Open / AMO / Close / Unavailable state", "Information");
                            }
                            else
                                MELBERENMessageBox.Show("Insufficient Exchanges for Smart Order Module", "Information");
                        }
                        else
                            MELBERENMessageBox.Show("Smart Order Routing available only for EQUITIES", "Information");
                    }
                    else
                        MELBERENMessageBox.Show("Smart Order Routing not available in Refresh mode", "Information");
                }
                else if (param == null)
                {
                    // Without parameters, the login-mode, segment and market-status checks still
                    // apply. The EQUITIES check is skipped because there is no scrip to inspect.
                    if (User.LoginMode.ToString() == "2")
                    {
                        if (User.LoginAllowed[((sbyte)MarketSegments.NSECASH).ToString()] == "ON" && User.LoginAllowed[((sbyte)MarketSegments.BSECASH).ToString()] == "ON")
                        {
                            if (MktStatusInfo.NSEEQStatus.ToUpper() == "OPEN" && MktStatusInfo.BSEEQStatus.ToUpper() == "OPEN")
                            {
                                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                                // An empty router is built with false, and it replaces any view
                                // the entity already holds. The scrip path, by contrast, reuses an
                                // open view.
                                SmartOrderRouting objSmart = new SmartOrderRouting(null, false);
                                objUIEntity.UIControl.Content = objSmart;
                                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
                            }
                            else
                                MELBERENMessageBox.Show("Smart Order Routing not available in Pre Open / AMO / Close / Unavailable state", "Information");
                        }
                        else
                            MELBERENMessageBox.Show("Insufficient Exchanges for Smart Order Module", "Information");
                    }
                    else
                        MELBERENMessageBox.Show("Smart Order Routing not available in Refresh mode", "Information");
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSmartOrder", ex);
            }
        }

        /// <summary>
        /// Shows a fixed work-in-progress notice titled with the menu header. It creates no UI
        /// entity and returns nothing.
        /// </summary>
        private static void ComingSoon(IxtaVel.Common.Menu objMenu)
        {
            MELBERENMessageBox.Show("Work In Progress. \r\nWill be launched Shortly !!!!", objMenu.MenuHeader, C1MessageBoxIcon.Information);
        }

        /// <summary>
        /// to invoke SecurityInfo UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeSecurityInfo(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // A view is created only on the first open. Later calls, with or without a scrip, just
            // reselect the tab and do not retarget it. param[0] is cast straight to Scrip, so a
            // MWData row, which ConvertToScripDetails would accept, throws InvalidCastException
            // and is logged.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    SecurityInfo objSecurityInfo = param != null ? new SecurityInfo((Scrip)param[0]) : new SecurityInfo(null);
                    objUIEntity.UIControl.Content = objSecurityInfo;
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSecurityInfo", ex);
            }
        }

        /// <summary>
        /// to invoke ContractInfo UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeContractInfo(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Follows the security-info rules: built once, never retargeted by later calls, and
            // param[0] must be a Scrip rather than a MWData row.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    ContractInfo objContractInfo = param != null ? new ContractInfo((Scrip)param[0]) : new ContractInfo(null);
                    objUIEntity.UIControl.Content = objContractInfo;
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeContractInfo", ex);
            }
        }

        /// <summary>
        /// to invoke IndexWatch UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeIndexWatch(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Passing any param array, even an empty one, replaces the open IndexInfo with a new
            // instance whose constructor takes nothing from the array. Without parameters the
            // existing view is kept and only reselected.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new IndexInfo();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeIndexWatch", ex);
            }
        }

        /// <summary>
        /// to invoke Best5 UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeB5(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Best5's constructor flag comes from param[1] when at least two parameters are given,
            // otherwise it is true. The flag is fixed at creation, so later calls ignore param[1]
            // and change only the scrip. param[1] must be a boxed bool: another type throws
            // InvalidCastException and null throws NullReferenceException on unboxing, and both
            // are logged.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu); Best5 objBest5;
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 1)
                    {
                        objBest5 = new Best5((bool)param[1]);
                    }
                    else
                    {

                        objBest5 = new Best5(true);
                    }
                    objUIEntity.UIControl.Content = objBest5;
                }
                else
                {
                    objBest5 = objUIEntity.UIControl.Content as Best5;
                }
                // Runs for new and reused views alike, so every call with parameters points the
                // Best5 at param[0]'s scrip. If the existing content is not a Best5, objBest5 is
                // null and this call throws.
                if (param != null)
                {
                    objBest5.PopulateScripDetails(ConvertToScripDetails(param[0]));
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeB5", ex);
            }
        }

        /// <summary>
        /// Accepts a market watch row or a bare scrip. The test compares the runtime type's simple
        /// Name, so only an object whose exact class is named MWData takes the first branch. A
        /// subclass of MWData has another Name and goes to the Scrip cast, which throws
        /// InvalidCastException for anything that is not a Scrip. A null param throws on GetType.
        /// These exceptions reach the calling handler's catch.
        /// </summary>
        private static IxtaVel.Common.Scrip ConvertToScripDetails(object param)
        {
            IxtaVel.Common.Scrip objScrip = null;

            if (param.GetType().Name == "MWData")
                objScrip = (param as MWData).ScripDetail;
            else
                objScrip = (Scrip)param;

            return objScrip;
        }

        /// <summary>
        /// to invoke CombinedDepth UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeCombinedDepth(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                CombinedDepth objCD;
                // A first open takes one of three shapes: two or more parameters pass the scrip to
                // the constructor; exactly one builds an empty view and then populates it; none
                // builds an empty view. After that the view is reused and repopulated whenever
                // parameters arrive, so this handler never replaces it.
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 1)
                    {
                        objCD = new CombinedDepth(ConvertToScripDetails(param[0]));
                    }
                    else
                    {
                        objCD = new CombinedDepth(null);
                        if (param != null)
                            objCD.PopulateScripDetails(ConvertToScripDetails(param[0]));
                    }
                    objUIEntity.UIControl.Content = objCD;
                }
                else
                {
                    objCD = objUIEntity.UIControl.Content as CombinedDepth;
                    if (param != null)
                        objCD.PopulateScripDetails(ConvertToScripDetails(param[0]));
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCombinedDepth", ex);
            }
        }

        /// <summary>
        /// to invoke MarketWatch UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMarketWatch(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Any non-null param array replaces the current MarketWatchUI with a default one. Its
            // contents are never read, so the array acts only as a signal to rebuild. A
            // parameterless call keeps the open view.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MarketWatchUI();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMarketWatch", ex);
            }
        }


        /// <summary>
        /// to invoke PivotPointWatch UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokePivotPointWatch(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // The view is built as MarketWatchUI(7, "Pivot Point"), with the same
            // rebuild-on-parameters rule as the plain market watch.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MarketWatchUI(7, "Pivot Point");

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokePivotPointWatch", ex);
            }
        }



        /// <summary>
        /// to invoke OrderEntry UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static bool InvokeOrderEntry(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // The checks run in a fixed order, and the first refusal returns false before the
            // ticket is built: a null param becomes {"BUY", null}, then the segment login, then
            // side versus segment, then IsOETypeAvailable for the menu id. Only after all of them
            // pass is the ticket built, sized, populated, focused and selected.
            try
            {
                //Default Parameter as BUY
                if (param == null)
                    param = new object[] { "BUY", null };

                // When present, param[1] must be an OrderEntryRequest. Its MapMktSegID as text is
                // the LoginAllowed key, and the value "OFF" shows the message keyed NNSL176,
                // titled by NNSL89, and refuses the ticket. Any value other than exactly "OFF"
                // lets the call continue.
                if (param[1] != null && User.LoginAllowed[((OrderEntryRequest)param[1]).MapMktSegID.ToString()] == "OFF")
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL176"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                    return false;
                }

                //SELL orders are not allowed on buy only markets
                if (param[1] != null && Convert.ToString(param[0]) == "SELL" && ((OrderEntryRequest)param[1]).MarketSegID == (sbyte)MarketSegments.CASH)
                {
                    // This check compares MarketSegID, not the MapMktSegID used for the login
                    // check above, with the CASH segment. A BUY, or a SELL with no attached
                    // request, is not affected.
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL378"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                    return false;
                }

                // Availability is asked for objMenu.MenuId. For the buy and sell ids, that is the
                // remapped ticket menu chosen in InvokeMenu.
                if (OrderManager.IsOETypeAvailable(objMenu.MenuId))
                {
                    MELBERENDockTabControl objMELBERENDockTabControl;
                    objMELBERENDockTabControl = UIManager.GetUIContainer(objMenu.UIContainerId);
                    // This entity exists even when the switch in InvokeOEBasedOnMenu has no case
                    // for the id. For 1001 and 1002, its MenuId, UIControl and UIContainer are
                    // then overwritten with those of the entity the spot or derivatives builder
                    // returns.
                    UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                    // Passing objMenu.MenuId as the invoked id makes the id comparison inside
                    // InvokeOEBasedOnMenu succeed, so the entity copy always happens for 1001 and
                    // 1002. param[0] is cast with (string), so a side of another type throws and
                    // the method returns false.
                    InvokeOEBasedOnMenu(objMenu, objMenu.MenuId, objUIEntity, (string)param[0]);
                    // A dock height of 0 leads to SetVisibility with the menu's stored height and
                    // width; a container with a nonzero height keeps its size. UIContainer must be
                    // a C1DockTabControl or this cast throws.
                    if (((C1.Silverlight.Docking.C1DockTabControl)objUIEntity.UIContainer).DockHeight == 0)
                    {

                        objUIEntity.UIContainer.SetVisibility(objMenu.MenuHeight, objMenu.MenuWidth);
                    }

                    // The 'as' cast yields null when the content is not an OrderEntry. In that
                    // case the symbol check below throws, and the call returns false.
                    OrderEntry orderEntryUI = objUIEntity.UIControl.Content as OrderEntry;
                    //Displaying the Open Normal Orders in OE screen
                    OrderManager.PopulateOE((OrderEntryRequest)param[1]);

                    // Focus defaults to the symbol box only when it is empty. A ticket that
                    // already holds a symbol keeps whatever default focus it had.
                    if (String.IsNullOrEmpty(orderEntryUI.txtSymbol.Text))
                        orderEntryUI.DefaultFocusElement = orderEntryUI.txtSymbol;

                    OrderPreferences objPref;

                    OrderEntryRequest objEditOrder = (OrderEntryRequest)param[1];

                    // For a request whose MarketSegID has a stored preference, this runs after the
                    // symbol check and overrides it: IsDefaultFocusOnPrice selects the price box,
                    // otherwise the quantity box is chosen. The preferences are keyed by
                    // MarketSegID as text. A null entry under that key leaves focus as set above.
                    if (objEditOrder != null && UserTradingPreferences.OrderPreference.ContainsKey(objEditOrder.MarketSegID.ToString()))
                    {
                        objPref = UserTradingPreferences.OrderPreference[objEditOrder.MarketSegID.ToString()];

                        if (objPref != null)
                        {
                            if (objPref.IsDefaultFocusOnPrice)
                                orderEntryUI.DefaultFocusElement = orderEntryUI.c1Price;
                            else
                                orderEntryUI.DefaultFocusElement = orderEntryUI.c1Qty;
                        }

                    }

                    ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

                    //Restricting Docking into other Containters
                    objUIEntity.UIContainer.CanUserDock = false;


                    // True here means the ticket was created or reset and then selected, and its
                    // container is left with docking disabled.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad cast of param[0] or param[1], is logged and
                // reported as false, and InvokeMenu passes that false on to its caller.
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOrderEntry", ex);
                return false;
            }
        }

        /// <summary>
        /// Built on the first open only. Later calls just reselect the tab, and param is never
        /// read.
        /// </summary>
        private static void InvokeBulkOrderEntry(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new BulkOrderEntry();
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCreditForSaleReport", ex);
            }
        }

        /// <summary>
        /// Content is built only on the first open, in one of three ways. More than two parameters
        /// load the MultiLegOERequest in param[2] with the flag true. Otherwise, a param whose
        /// param[1] request has a non-empty Symbol prefills symbol, side from param[0], price and
        /// exchange. Otherwise the ticket is blank with a NaN price. A one-element array, or a null
        /// or non-request param[1], throws and is logged. An open ticket ignores new parameters.
        /// </summary>
        private static void InvokeMultiLegOrderEntry(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 2)
                    {
                        objUIEntity.UIControl.Content = new MultiLegOrderEntry(string.Empty, string.Empty, double.NaN, true, (MultiLegOERequest)param[2], string.Empty);
                    }
                    else
                    {
                        if (param != null && ((OrderEntryRequest)param[1]).Symbol.Length > 0)
                            objUIEntity.UIControl.Content = new MultiLegOrderEntry(((OrderEntryRequest)param[1]).Symbol, param[0].ToString(), ((OrderEntryRequest)param[1]).Price, false, new MultiLegOERequest(), ((OrderEntryRequest)param[1]).Exchange);
                        else
                            objUIEntity.UIControl.Content = new MultiLegOrderEntry(string.Empty, string.Empty, double.NaN, false, new MultiLegOERequest(), string.Empty);
                    }
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCreditForSaleReport", ex);
            }
        }

        /// <summary>
        /// The view is created once and reused, but PopulateOptionsChain runs on every call. With
        /// parameters it receives param[0]'s scrip and param[1] as text, so at least two elements
        /// are needed. Without parameters it receives two nulls, so a parameterless call still
        /// repopulates the view.
        /// </summary>
        private static void InvokeOptionsChain(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                OptionsChain objOC;
                if (objUIEntity.UIControl.Content == null)
                {
                    objOC = new OptionsChain();
                    objUIEntity.UIControl.Content = objOC;
                }
                else
                {
                    objOC = objUIEntity.UIControl.Content as OptionsChain;
                }
                if (param != null)
                {
                    objOC.PopulateOptionsChain(ConvertToScripDetails(param[0]), Convert.ToString(param[1]));
                }
                else
                {
                    objOC.PopulateOptionsChain(null, null);
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCreditForSaleReport", ex);
            }
        }



        /// <summary>
        /// Invokes the Appropriate Order entry based on the specified menu.
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="sInvokedMenuId">if multiple OE, which menu is currently invoked </param>
        /// <param name="objUIEntity"></param>
        /// <param name="orderSide"></param>
        private static void InvokeOEBasedOnMenu(IxtaVel.Common.Menu objMenu, string sInvokedMenuId, UIEntity objUIEntity, string orderSide)
        {
            // Only ids 1001 and 1002 are handled; any other MenuId leaves objUIEntity as the
            // caller created it. The entity passed in is filled in place with the MenuId, control
            // and container of the entity the builder returns. If the builder returns null,
            // reading its MenuId throws and is logged here, and objUIEntity keeps its earlier
            // values.
            try
            {
                switch (objMenu.MenuId)
                {
                    case "1001":
                        {

                            UIEntity objUIEntity1 = InvokeOESpot(objMenu, orderSide);
                            if (objMenu.MenuId == sInvokedMenuId)
                            {
                                objUIEntity.MenuId = objUIEntity1.MenuId;
                                objUIEntity.UIControl = objUIEntity1.UIControl;
                                objUIEntity.UIContainer = objUIEntity1.UIContainer;
                            }
                        }
                        break;
                    case "1002":
                        {

                            UIEntity objUIEntity1 = InvokeOEDerv(objMenu, orderSide);
                            if (objMenu.MenuId == sInvokedMenuId)
                            {
                                objUIEntity.MenuId = objUIEntity1.MenuId;
                                objUIEntity.UIControl = objUIEntity1.UIControl;
                                objUIEntity.UIContainer = objUIEntity1.UIContainer;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOEBasedOnMenu", ex);
            }
        }


        /// <summary>
        /// Invokes the OrderEntry based on the specified menu for Spot.
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="orderSide"></param>
        private static UIEntity InvokeOESpot(IxtaVel.Common.Menu objMenu, string orderSide)
        {
            // Returns null when the menu's order-entry type is unavailable or an exception was
            // logged; otherwise it returns the entity from AddUIEntity. A first open builds
            // OrderEntry("SPOT", side). An existing ticket is instead reset through
            // OrderManager.ResetOE with the new side, passing true when its dock container's
            // height is 0 and false otherwise.
            UIEntity objReturnUIEntity = null;
            try
            {
                if (OrderManager.IsOETypeAvailable(objMenu.MenuId))
                {
                    objReturnUIEntity = UIManager.AddUIEntity(objMenu);
                    if (objReturnUIEntity.UIControl.Content == null)
                        objReturnUIEntity.UIControl.Content = new OrderEntry("SPOT", orderSide);
                    else
                    {
                        if (((C1.Silverlight.Docking.C1DockTabControl)objReturnUIEntity.UIContainer).DockHeight == 0)
                        {
                            OrderManager.ResetOE(true, objMenu.MenuId, orderSide);
                        }
                        else
                            OrderManager.ResetOE(false, objMenu.MenuId, orderSide);
                       
                    }
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOESpot", ex);
            }
            return objReturnUIEntity;
        }

        /// <summary>
        /// Invokes the OrderEntry based on the specified menu for Derivatives.
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="orderSide"></param>
        private static UIEntity InvokeOEDerv(IxtaVel.Common.Menu objMenu, string orderSide)
        {
            // Works like InvokeOESpot, but passes "DERIVATIVES" as the first OrderEntry argument.
            // The reset rule and the null return are unchanged.
            UIEntity objReturnUIEntity = null;
            try
            {
                if (OrderManager.IsOETypeAvailable(objMenu.MenuId))
                {
                    objReturnUIEntity = UIManager.AddUIEntity(objMenu);
                    if (objReturnUIEntity.UIControl.Content == null)
                        objReturnUIEntity.UIControl.Content = new OrderEntry("DERIVATIVES", orderSide);
                    else
                    {
                        if (((C1.Silverlight.Docking.C1DockTabControl)objReturnUIEntity.UIContainer).DockHeight == 0)
                        {
                            OrderManager.ResetOE(true, objMenu.MenuId, orderSide);
                        }
                        else
                            OrderManager.ResetOE(false, objMenu.MenuId, orderSide);
                    }
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOEDerv", ex);
            }
            return objReturnUIEntity;
        }

        /// <summary>
        /// to invoke SymbolLookUp UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeSymbolLookUp(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Builds a LookUp view on the first open and again whenever a param array is passed;
            // the array's contents are not read. Otherwise the open view is reselected.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new LookUp();
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeSymbolLookUp", ex);
            }
        }

        /// <summary>
        /// to invoke OnlineMessage UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeOnlineMessage(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // An OnlineMessage view is created when the entity is empty or any parameters arrive;
            // the parameter values themselves go unused.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new OnlineMessage();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOnlineMessage", ex);
            }
        }

        /// <summary>
        /// to invoke MarketStatus UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMarketStatus(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // MarketStatus is rebuilt whenever parameters are passed. With no parameters, an
            // already open status view is only brought to the front.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MarketStatus();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMarketStatus", ex);
            }
        }
        /// <summary>
        /// Opens AuctionStatus under the same rule: create when empty, rebuild on any param array,
        /// and otherwise only reselect.
        /// </summary>
        private static void InvokeAuctionStatus(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new AuctionStatus();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMarketStatus", ex);
            }
        }

        /// <summary>
        /// to invoke TradeBook UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeTradeBook(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // A parameterless call keeps the open TradeBook. Passing an array, whatever it holds,
            // swaps in a freshly constructed one.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new TradeBook();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeTradeBook", ex);
            }
        }

        /// <summary>
        /// to invoke OrderBook UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeOrderBook(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // OrderBook takes no constructor arguments, so a param array only forces a new
            // instance and never filters what the book shows.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new OrderBook();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOrderBook", ex);
            }
        }

        /// <summary>
        /// to invoke MultiLeg OrderBook UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMultiLegOrderBook(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // The multi-leg order book follows the same create-or-rebuild rule as the single-leg
            // book, with no values read from param.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MultiLegOrderBook();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMultiLegOrderBook", ex);
            }
        }

        /// <summary>
        /// to invoke NetPosition UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeNetPosition(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // NetPosition is constructed without arguments. A non-null param makes it a fresh
            // instance, and its absence keeps the existing one.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new NetPosition();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeNetPosition", ex);
            }
        }

        /// <summary>
        /// to invork consolidated Net Position UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeConsolidatedNetPosition(IxtaVel.Common.Menu objMenu, object[] param)
        {

            // The consolidated view is rebuilt on any param array and otherwise kept, and its
            // constructor takes no input from the caller.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new ConsolidatedNetPosition();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeConsolidatedNetPosition", ex);
            }
        }

        /// <summary>
        /// To Invoke AlertView
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeAlerts(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // AlertView is recreated whenever parameters are supplied. With no parameters, the
            // alerts tab that is already open is only reselected.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new AlertView();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeAlerts", ex);
            }
        }

        private static void InvokeAlertsLog(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // AlertsLog uses the same rule: the array is a rebuild signal only, and nothing inside
            // it is passed on.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new AlertsLog();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeAlertsLog", ex);
            }
        }

        /// <summary>
        /// EventScanner is rebuilt on any param array. Without one, the scanner already held by the
        /// entity is kept and brought to the front.
        /// </summary>
        private static void InvokeEventScanner(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new EventScanner();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeEventScanner", ex);
            }
        }

        /// <summary>
        /// param[0] is passed on only when it is a ScripKey. Otherwise the 'as' cast gives null,
        /// and null still goes to the one-argument constructor, not the parameterless one. An empty
        /// array throws on param[0] and is logged, leaving the content unchanged.
        /// </summary>
        private static void InvokeRecommendationHistory(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    if (param != null)
                        objUIEntity.UIControl.Content = new RecommendationHistory(param[0] as ScripKey);
                    else
                        objUIEntity.UIControl.Content = new RecommendationHistory();
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeEventScanner", ex);
            }
        }

        /// <summary>
        /// FilterWatch is replaced whenever parameters arrive and is otherwise reused; the
        /// parameter contents are not read.
        /// </summary>
        private static void InvokeFilterWatch(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new FilterWatch();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeEventScanner", ex);
            }
        }

        /// <summary>
        /// to invoke BrokerMessages UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeBrokerMessages(IxtaVel.Common.Menu objMenu, object[] param)
        {

            // Creates the broker messages view on the first open or whenever parameters are
            // passed; its constructor takes nothing from them.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new BrokerMesages();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeBrokerMessages", ex);
            }
        }

        /// <summary>
        /// to invoke OrderMessages UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeOrderMessages(IxtaVel.Common.Menu objMenu, object[] param)
        {

            // OrderMessages is rebuilt by any param array and is kept as it is by a parameterless
            // call.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new OrderMessages();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeOrderMessages", ex);
            }
        }

        /// <summary>
        /// to invoke ExchangeMessages UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeExchangeMessages(IxtaVel.Common.Menu objMenu, object[] param)
        {

            // ExchangeMessages is recreated whenever parameters are supplied. Without them, only
            // the tab selection changes.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new ExchangeMessages();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeExchangeMessages", ex);
            }
        }

        /// <summary>
        /// to invoke BrokerInfo UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeBrokerInfo(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // BrokerInfo follows the rebuild-on-parameters rule, with a constructor that takes no
            // arguments.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new BrokerInfo();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeBrokerInfo", ex);
            }
        }

        /// <summary>
        /// to invoke LimitsSets UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeLimitsSets(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // LimitsSets is replaced on any param array and reused otherwise. The array's values
            // are not passed into the view.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new LimitsSets();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeLimitsSets", ex);
            }
        }

        /// <summary>
        /// to invoke MarketMovement UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMarketMovement(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // MarketMovement is created when the entity is empty and rebuilt whenever parameters
            // are passed.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MarketMovement();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMarketMovement", ex);
            }
        }

        /// <summary>
        /// To Invoke The MosctActive Securities
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMostActiveSecurities(IxtaVel.Common.Menu objMenu, object[] param)
        {

            // With LoginMode 1 the menu is refused through InvokeUnAvailableMenu, and no entity is
            // created. Any other mode opens the view under the rebuild-on-parameters rule.
            try
            {
                if (User.LoginMode == 1)
                {
                    InvokeUnAvailableMenu(objMenu);
                }
                else
                {

                    UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                    if (objUIEntity.UIControl.Content == null || param != null)
                    {
                        objUIEntity.UIControl.Content = new MostActiveSecurities();

                    }

                    ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
                }

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMostActiveSecurities", ex);
            }
        }

        /// <summary>
        /// LoginMode 1 is refused here as well. The new view is configured before it is installed,
        /// so a failure keeps the previous content in place.
        /// </summary>
        private static void InvokeTopGainersLosers(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                if (User.LoginMode == 1)
                {
                    InvokeUnAvailableMenu(objMenu);
                }
                else
                {
                    UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                    if (objUIEntity.UIControl.Content == null || param != null)
                    {
                        TopGainersLosers objTGL = new TopGainersLosers();
                        if (param != null && param.Count() > 0)
                        {
                            // param[0] must be a boxed bool; for example, {true} leads to
                            // SetControls(true). An empty array skips this step. A value of
                            // another type throws before the content is replaced, and the error is
                            // logged.
                            bool IsLosers = (bool)param[0];
                            objTGL.SetControls(IsLosers);
                        }
                        objUIEntity.UIControl.Content = objTGL;
                    }
                    ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMostActiveSecurities", ex);
            }
        }

        /// <summary>
        /// to invoke MyConnectionInfo UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMyConnectionInfo(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // MyConnectionInfo is rebuilt on any param array and otherwise reselected, taking
            // nothing from the parameters.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new MyConnectionInfo();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMyConnectionInfo", ex);
            }
        }

        /// <summary>
        /// to invoke TradeHistory UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeTradeHistory(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // TradeHistory is created when the entity is empty or whenever parameters arrive; the
            // values in the array are not used.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new TradeHistory();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeTradeHistory", ex);
            }
        }


        /// <summary>
        /// The stock type is fixed from the menu id before the view is built: 206 gives 0, and any
        /// other id, which from InvokeMenu means 245, gives 1. A rebuild caused by parameters still
        /// takes the type from the id, not from param.
        /// </summary>
        private static void InvokeStockView(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {

                int iStockType = (objMenu.MenuId == "206") ? 0 : 1;
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new StockView(iStockType);
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("MenuManager.cs", "InvokeStockView", ex);
            }
        }

        /// <summary>
        /// SpanMargin is recreated whenever parameters are supplied and otherwise reused, with no
        /// values taken from the array.
        /// </summary>
        private static void InvokeSpanMargin(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new SpanMargin();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeStockView", ex);
            }
        }

        /// <summary>
        /// to invoke FundView UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeFundView(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // There is no try block here. An exception from AddUIEntity, the view constructor or
            // the container cast propagates to InvokeMenu, which logs it under its own name and
            // still returns true.
            UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
            if (objUIEntity.UIControl.Content == null || param != null)
            {
                objUIEntity.UIControl.Content = new AdvancedFundsView();

            }

            ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
        }

        /// <summary>
        /// to invoke MyPortfolio UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeMyPortfolio(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Like the fund view, this has no try block of its own, so its failures are logged by
            // InvokeMenu. The rebuild-on-parameters rule applies.
            UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
            if (objUIEntity.UIControl.Content == null || param != null)
            {
                objUIEntity.UIControl.Content = new MyPortfolio();

            }

            ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
        }

        /// <summary>
        /// Builds the same IndexInfo class as the index watch handler, under the same
        /// rebuild-on-parameters rule.
        /// </summary>
        private static void InvokeIndexInfo(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new IndexInfo();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeIndexInfo", ex);
            }
        }

        /// <summary>
        /// LoginMode 1 receives the unavailable notice. Any other mode opens IndexDetails, which is
        /// rebuilt whenever parameters are passed.
        /// </summary>
        private static void InvokeIndexDetails(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                if (User.LoginMode == 1)
                {
                    InvokeUnAvailableMenu(objMenu);
                }
                else
                {
                    UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                    if (objUIEntity.UIControl.Content == null || param != null)
                    {
                        objUIEntity.UIControl.Content = new IndexDetails();

                    }

                    ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeIndexDetails", ex);
            }
        }

        /// <summary>
        /// to invoke Calculator UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeCalculator(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                // With parameters, both calculators are rebuilt. A MenuId other than 223 or 224
                // creates nothing and leaves Content null.
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    if (objMenu.MenuId == "223")
                        objUIEntity.UIControl.Content = new FairValueCalculator();
                    else if (objMenu.MenuId == "224")
                    {
                        // The scrip is used only when its InstrumentName starts with "OPT",
                        // compared case-sensitively. A name beginning "opt" or "FUT" opens an
                        // empty option calculator instead.
                        if (param != null && ConvertToScripDetails(param[0]).InstrumentName.StartsWith("OPT"))
                            objUIEntity.UIControl.Content = new OptionValueCalculator(ConvertToScripDetails(param[0]));
                        else
                            objUIEntity.UIControl.Content = new OptionValueCalculator(null);
                    }
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCalculator", ex);
            }
        }


        /// <summary>
        /// to invoke PivotPointCalculator UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokePivotPointCalculator(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // With parameters, param[0] must be a MWData row whose PPWData, ScripDetail and LTP
            // seed the calculator. A bare Scrip makes the 'as' cast null, so reading m.PPWData
            // throws and is logged, and the previous content stays. Without parameters, the
            // calculator is built with false.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    if (param != null)
                    {
                        MWData m = param[0] as MWData;
                        objUIEntity.UIControl.Content = new PivotPointCalculator(m.PPWData, m.ScripDetail, m.LTP);
                    }
                    else
                        objUIEntity.UIControl.Content = new PivotPointCalculator(false);
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokePivotPointCalculator", ex);
            }
        }


        /// <summary>
        /// Links is recreated when any param array is passed and otherwise reselected; nothing from
        /// the array reaches the view.
        /// </summary>
        private static void InvokeLinks(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new Links();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeLinks", ex);
            }
        }

        /// <summary>
        /// to invoke FundsReport UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeFundsReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // param[0] is converted to text and handed to FundsTransferReport. With no parameters
            // or an empty array, the view gets "" instead. Convert.ToString(null) also yields "",
            // so {null} behaves like no parameters.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    if (param != null && param.Count() > 0)
                        objUIEntity.UIControl.Content = new FundsTransferReport(Convert.ToString(param[0]));
                    else
                        objUIEntity.UIControl.Content = new FundsTransferReport("");
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeFundsReport", ex);
            }
        }

        /// <summary>
        /// to invoke FundAllocationReport UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeFundAllocationReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // The fallback first argument here is "0" rather than "", and the second argument is
            // always 0. {null} gives "" through Convert.ToString, which differs from the "0" used
            // when there are no parameters.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    if (param != null && param.Count() > 0)
                        objUIEntity.UIControl.Content = new FundAllocationReport(Convert.ToString(param[0]), 0);
                    else
                        objUIEntity.UIControl.Content = new FundAllocationReport("0", 0);
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeFundsReport", ex);
            }
        }

        /// <summary>
        /// to invoke CollateralBenefitReport UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeCollateralBenefitReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Built only on the first open. Unlike the funds reports, parameters passed to an open
            // view neither rebuild nor retarget it, so a second call with another param[0] just
            // reselects the tab.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 0)
                        objUIEntity.UIControl.Content = new CollateralBenefitReport(Convert.ToString(param[0]));
                    else
                        objUIEntity.UIControl.Content = new CollateralBenefitReport("");
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCollateralBenefitReport", ex);
            }
        }

        /// <summary>
        /// to invoke CreditForSaleReport UI
        /// </summary>
        /// <param name="objMenu"></param>
        /// <param name="param"></param>
        private static void InvokeCreditForSaleReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            // Created once, like the collateral report. param[0] becomes the constructor's text
            // argument, or "" when no parameters are passed.
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 0)
                        objUIEntity.UIControl.Content = new CreditForSaleReport(Convert.ToString(param[0]));
                    else
                        objUIEntity.UIControl.Content = new CreditForSaleReport("");
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCreditForSaleReport", ex);
            }
        }

        /// <summary>
        /// A non-empty array must carry three entries, each converted to text. An array of one or
        /// two throws IndexOutOfRangeException, the error is logged, and no view is installed.
        /// Without parameters the defaults are "", "" and "2". Only the first open builds the view.
        /// </summary>
        private static void InvokeMarginReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    if (param != null && param.Count() > 0)
                        objUIEntity.UIControl.Content = new MarginReport(Convert.ToString(param[0]), Convert.ToString(param[1]), Convert.ToString(param[2]));
                    else
                        objUIEntity.UIControl.Content = new MarginReport("", "", "2");
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeMarginReport", ex);
            }
        }

        /// <summary>
        /// Shows the message stored under key NNSL196 in dMsgMaster, titled with the menu header.
        /// No UI entity is created.
        /// </summary>
        private static void InvokeUnAvailableMenu(IxtaVel.Common.Menu objMenu)
        {
            MELBERENMessageBox.Show(IxtaVel.Common.ConfigManager.dMsgMaster["NNSL196"], objMenu.MenuHeader, C1MessageBoxIcon.Information);
        }

        /// <summary>
        /// Unlike the handler for menu 214, there is no LoginMode check, and the view is built only
        /// once. A later call with {true} or {false} does not change a view that is already open.
        /// </summary>
        private static void InvokeTopGainersLosersReport(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {

                    TopGainersLosers objTGL = new TopGainersLosers();
                    if (param != null && param.Count() > 0)
                    {
                        bool IsLosers = (bool)param[0];
                        objTGL.SetControls(IsLosers);
                    }
                    objUIEntity.UIControl.Content = objTGL;
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeTopGainersLosersReport", ex);
            }
        }

        /// <summary>
        /// The currency calculator is created once; later calls only reselect it, and param is
        /// ignored.
        /// </summary>
        private static void InvokeCurrencyCalculator(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new CurrencyCalculator();
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCurrencyCalculator", ex);
            }
        }

        /// <summary>
        /// RetracementCalculator is built on the first open only, and the parameter array is never
        /// read.
        /// </summary>
        private static void InvokeRetracementCalculator(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new RetracementCalculator();
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeRetracementCalculator", ex);
            }
        }

        /// <summary>
        /// ExtensionCalculator is created once and kept; passing parameters does not rebuild it.
        /// </summary>
        private static void InvokeExtensionCalculator(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new ExtensionCalculator();
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeExtensionCalculator", ex);
            }
        }

        /// <summary>
        /// The watch is created once and then kept. Calls with parameters retarget it rather than
        /// replace it.
        /// </summary>
        private static void InvokeDerivativeWatch(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                DerivativeWatch objDW;
                if (objUIEntity.UIControl.Content == null)
                {
                    objDW = new DerivativeWatch();
                    objUIEntity.UIControl.Content = objDW;
                }
                else
                {
                    objDW = objUIEntity.UIControl.Content as DerivativeWatch;
                }
                // Runs for new and reused views alike. A parameterless call leaves whatever scrip
                // the open watch already shows.
                if (param != null)
                {
                    objDW.PopulateDerivativeWatch(ConvertToScripDetails(param[0]));
                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeDerivativeWatch", ex);
            }
        }

        /// <summary>
        /// WhatIfAnalysis is built on the first open only. Later calls reselect it regardless of
        /// the parameters passed.
        /// </summary>
        private static void InvokeWhatIfAnalysis(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);

                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new WhatIfAnalysis();
                }
                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeCurrencyCalculator", ex);
            }
        }

        /// <summary>
        /// ExchangeMaster is rebuilt whenever a param array is passed. Otherwise the open view is
        /// reselected.
        /// </summary>
        private static void InvokeExchangeMaster(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new ExchangeMaster();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeExchangeMessages", ex);
            }
        }

        /// <summary>
        /// ExchangeStatistics is recreated on any parameters and reused otherwise; its constructor
        /// takes no input.
        /// </summary>
        private static void InvokeExchangeStatistics(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null || param != null)
                {
                    objUIEntity.UIControl.Content = new ExchangeStatistics();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeExchangeStatistics", ex);
            }
        }

        /// <summary>
        /// ThirdPartyWidget is created once and never rebuilt; param is not read.
        /// </summary>
        private static void InvokeThirdPartyWidget(IxtaVel.Common.Menu objMenu, object[] param)
        {
            try
            {
                UIEntity objUIEntity = UIManager.AddUIEntity(objMenu);
                if (objUIEntity.UIControl.Content == null)
                {
                    objUIEntity.UIControl.Content = new ThirdPartyWidget();

                }

                ((C1TabControl)objUIEntity.UIContainer).SelectedItem = objUIEntity.UIControl;

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TradingMenuManager.cs", "InvokeThirdPartyWidget", ex);
            }
        }
    }
}
