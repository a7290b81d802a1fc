/*
 * Routes operation IDs from callers to handlers that open order entry, scrip info, alert, lookup
 * and chart menus, select header tabs, subscribe or unsubscribe requests, or reload trading
 * preferences. InvokeOperation is the single entry point: it switches on the ID string, passes the
 * caller's object array through unchanged, and logs any exception a handler throws. Handlers read
 * positional arguments from that array, choose a menu ID, and pass a request object to
 * MenuManager.InvokeMenu, or show a message box when the scrip or facility is not permitted.
 * LoadTradingPreferences replaces the static UserTradingPreferences members from an array of
 * GridDataTables, so every later reader sees the values the last load assigned.
 */
using System;
using C1.Silverlight.DataGrid;
using IxtaVel.Common;

using System.Linq;
using System.Collections.Generic;
using MWData=IxtaVel.Trading.MWData;


namespace IxtaVel.Trading
{
    /// <summary>
    /// Has no fields and every method is static; all the state it touches is reached through other
    /// classes such as UserTradingPreferences, UIManager and RequestStore.
    /// </summary>
    public class TradingServiceManager
    {
        /// <summary>
        /// The layout of param depends on the handler the ID selects; InvokeOperation itself never
        /// inspects it.
        /// </summary>
        public static void InvokeOperation(string OperationId, object[] param)
        {
            try
            {
                // Several IDs share one handler, and an ID not listed falls to default and does
                // nothing.
                switch (OperationId)
                {
                    case "113":
                    case "115":
                    case "112":
                    case "114":
                    case "131":
                        // The operation ID is passed on because ID 131 makes the handler open menu
                        // 247 instead of the segment-derived order entry menu.
                        HandleOrdeEntryKeyPress(param, OperationId);
                        break;
                    case "110":
                        HandleScripInfoKeyPress(param);
                        break;
                    case "122":
                    case "123":
                        // Both IDs reach the same handler; the gainers or losers tab is chosen
                        // from the boolean in param[0], not from which ID arrived.
                        HandleTopGainersLosersSummaryKeyPress(param);
                        break;
                    case "108":
                        HandleMostActiveSecuritiesSummaryKeyPress(param);
                        break;
                    case "109":
                        HandleAlertKeyPress(param);
                        break;
                    case "101":
                        SubscribeRequests();
                        break;
                    case "102":
                        UnsubscribeRequests();
                        break;
                    case "111":
                        HandleLookUp(param);
                        break;
                    case "129":
                    case "128":
                        // Both IDs open the same chart menu; the handler reads the chart menu ID
                        // from param[1].
                        HandleAdvChart(param);
                        break;
                    case "130":
                        LoadTradingPreferences(param);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any handler, such as bad casts or index errors from a short or
                // malformed param array, are logged under the name "InvokeMethod" and not
                // rethrown.
                LogManager.WriteErrorLog("TradingServiceManager.cs", "InvokeMethod", ex);
            }
        }

       
        /// <summary>
        /// Expects param[0] as the menu ID, param[1] as the window ID, param[2] as the section name
        /// and param[3] as the order details or null. The details may be a market watch row
        /// (MWData), a BestFive, or a PortfolioItem; any other type does nothing.
        /// </summary>
        public static void HandleOrdeEntryKeyPress(object[] param, string strOperationId)
        {
            #region HandleOrdeEntryKeyPress Code

            // ToString throws on a null element, so the first three entries must be non-null.
            string ID = param[0].ToString();
            string WinID = param[1].ToString();
            string Section = param[2].ToString();
            object OrderDetails = param[3];
            // The replacement ID 1002 takes effect only for null details or a PortfolioItem,
            // because the MWData and BestFive branches assign their own ID before invoking the
            // menu.
            if (Section == "DERIVATIVES") { ID = "1002";}
            
            if (OrderDetails != null)
            {
                if (OrderDetails is MWData)
                {
                    MWData obj = OrderDetails as MWData;
                    // The market watch prices and quantities are converted to strings for the
                    // request constructor; the last four arguments are fixed values.
                    OrderEntryRequest objOERequest = new OrderEntryRequest(obj.ScripDetail, WinID, Convert.ToString(obj.BuyPrice), Convert.ToString(obj.SellPrice), Convert.ToString(obj.BuyQty), Convert.ToString(obj.SellQty), Convert.ToString(obj.LTP), Convert.ToString(obj.ClosePrice), false, "",0,"");
                    // For any of these ten segment IDs no order entry opens, and message NNSL267
                    // from ConfigManager.dMsgMaster is shown with NNSL89 as its caption.
                    if (objOERequest.MarketSegID == 6 || objOERequest.MarketSegID == 8 || objOERequest.MarketSegID == 10 || objOERequest.MarketSegID == 12 || objOERequest.MarketSegID == 39 || objOERequest.MarketSegID == 14 || objOERequest.MarketSegID == 20 || objOERequest.MarketSegID == 22 || objOERequest.MarketSegID == 26 || objOERequest.MarketSegID == 28)
                    {
                        MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1.Silverlight.C1MessageBoxButton.OK);
                    }
                    else if (obj.ScripDetail.IsGlobal == "1")
                    {
                        // A scrip whose IsGlobal flag is "1" gets the same message as the blocked
                        // segments and does not open order entry.
                        MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1.Silverlight.C1MessageBoxButton.OK);
                    }
                    else
                    {
                        // Operation 131 always opens menu 247; every other operation takes the
                        // menu ID that OrderManager.GetOEMenuId derives from segment, instrument
                        // and spread flag.
                        if (strOperationId == "131") ID = "247"; else ID = OrderManager.GetOEMenuId(objOERequest.MarketSegID, objOERequest.Instrument, objOERequest.IsSpread);
                        // The row's own PageSource is used when it is set; a null or empty value
                        // becomes "1".
                        objOERequest.PageSource = !string.IsNullOrEmpty(obj.PageSource) ? obj.PageSource : 1.ToString();
                        // The menu receives a two-element array of the window ID followed by the
                        // request.
                        MenuManager.InvokeMenu(ID, new object[] { WinID, objOERequest });
                    }
                    
                }
                else if (OrderDetails is BestFive) 
                {
                    BestFive b5 = (BestFive)OrderDetails;
                    // BestFive builds its own request for the window, so only the segment and
                    // IsGlobal checks here match the MWData branch.
                    OrderEntryRequest obj=b5.GetOrderEntryRequest(WinID);
                    if (obj.MarketSegID == 6 || obj.MarketSegID == 8 || obj.MarketSegID == 10 || obj.MarketSegID == 12 || obj.MarketSegID == 39 || obj.MarketSegID == 14 || obj.MarketSegID == 20 || obj.MarketSegID == 22 || obj.MarketSegID == 26 || obj.MarketSegID == 28)
                    {
                        MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1.Silverlight.C1MessageBoxButton.OK);
                    }
                    else if (b5.Scrip.IsGlobal == "1")
                    {
                        MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1.Silverlight.C1MessageBoxButton.OK);
                    }
                    else
                    {
                        if (strOperationId == "131") ID = "247"; else ID = OrderManager.GetOEMenuId(obj.MarketSegID, obj.Instrument, obj.IsSpread);
                        // Requests that come from BestFive always carry PageSource "4".
                        obj.PageSource = 4.ToString();
                        MenuManager.InvokeMenu(ID, new object[] { WinID, obj });
                    }
                   
                }
                else if (OrderDetails is PortfolioItem)
                {
                    // When SLPORTFOLIO_BUY_SELL is anything other than "ON", a portfolio item
                    // produces no menu and no message.
                    if (ConfigManager.SLPORTFOLIO_BUY_SELL == "ON" && OrderDetails!=null )
                    {
                        PortfolioItem PI = OrderDetails as PortfolioItem;
                        // Unlike the other branches, the request is built from portfolio fields,
                        // and SellQty is its quantity.
                        OrderEntryRequest objOrderEntry = new OrderEntryRequest(PI.ExcName, PI.InstrName, "1", "5", PI.ProductType, PI.Symbol, PI.SegId, PI.Series, PI.Token, WinID, string.Empty, string.Empty, string.Empty, PI.SellQty, string.Empty, string.Empty, PI.IsHolding, false, "",0);
                        objOrderEntry.PageSource = 14.ToString();
                        // The ID is not derived again here, so the caller's param[0] is used, or
                        // 1002 when the section was DERIVATIVES.
                        MenuManager.InvokeMenu(ID, new object[] { WinID, objOrderEntry });
                        
                    }
                }
            }
            else
            {
                // With no details, the caller's menu (or 1002) opens with a null request in place
                // of order data.
                MenuManager.InvokeMenu(ID, new object[] { WinID, null }); 
            }
            #endregion HandleOrdeEntryKeyPress Code
           
        }

        /// <summary>
        /// Expects param[0] to be an MWData row; a null entry does nothing.
        /// </summary>
        public static void HandleScripInfoKeyPress(object[] param)
        {
            #region ScripInfo Header Click
            if (param[0] != null)
            {
                MWData MWData = param[0] as MWData;
                // Segments 1, 3, 15, 17, 31 and 32 open menu 211 and every other segment opens
                // 212; for example, MktSegId 3 gives 211 and MktSegId 4 gives 212.
                if (MWData.ScripDetail.ScripDet.MktSegId == 1 || MWData.ScripDetail.ScripDet.MktSegId == 3 || MWData.ScripDetail.ScripDet.MktSegId == 15 || MWData.ScripDetail.ScripDet.MktSegId == 17 || MWData.ScripDetail.ScripDet.MktSegId == 31 || MWData.ScripDetail.ScripDet.MktSegId == 32)
                {
                    MenuManager.InvokeMenu("211", new object[] { MWData.ScripDetail });
                }
                else
                {
                    MenuManager.InvokeMenu("212", new object[] { MWData.ScripDetail });
                }
            }

            #endregion ScripInfo Header Click
        }
        public static void HandleAlertKeyPress(object[] param)
        {
            // Without the ALERT client facility, no window opens and message NNSL272 is shown
            // under the caption "ALERTS".
            if (CommonMethods.IsAllowedClientFacility("ALERT"))
            {
                
                #region  Alert Header Click
                // A null param[0] still opens the add-alert window, passing null in place of a
                // scrip.
                if (param[0] != null)
                {
                    MWData MWData = param[0] as MWData;
                    AlertWindowManager.InvokeAlertWindowForAdd(MWData.ScripDetail);
                }
                else
                {
                    AlertWindowManager.InvokeAlertWindowForAdd(null);
                }
                #endregion  Alert Header Click
            }
            else
                MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL272"], "ALERTS", C1.Silverlight.C1MessageBoxButton.OK);
          
        }
        public static void HandleMostActiveSecuritiesSummaryKeyPress(object[] param)
        {
           // param[0] must be the Header; selecting its most-active tab is the whole action.
           Header header = (Header)param[0];
           header.tbMostActive.IsSelected = true;
        }

        public static void HandleTopGainersLosersSummaryKeyPress(object[] param)
        {
            // Expects param[0] as a bool and param[1] as the Header; true selects the top gainers
            // tab and false selects the top losers tab.
            Header header = (Header)param[1];
            bool isTopGainers = (bool)param[0];
            if (isTopGainers)
            {
                header.tbTopGainers.IsSelected = true;
            }
            else
            {
                header.tbTopLosers.IsSelected = true;
            }
        }


        /// <summary>
        /// sender[0] is the control whose lookup should be toggled. Types are compared with
        /// GetType() ==, so a subclass of any listed control matches none of the branches.
        /// </summary>
        public static void HandleLookUp(object[] sender)
        {
            #region LookUP Click
            object objControl = null;
            objControl = sender[0];
            Type ControlType = objControl.GetType();
            if (ControlType == typeof(LookUp))
            {
                LookUp ctlLookUp = objControl as LookUp;
                // A LookUp control passed directly toggles itself, and no UI entity is searched.
                ctlLookUp.ShowHide();

            }
            
            else
            {
                UIEntity objUIEnity;
                // For a dock tab control, the entity searched for is the one whose content is the
                // currently selected tab, not the tab control itself.
                if (ControlType == typeof(MELBERENDockTabControl))
                    objUIEnity = UIManager.UIEntityList.Where(entity => entity != null && entity.UIControl.Content == ((MELBERENDockTabControl)objControl).SelectedContent).FirstOrDefault();
                    
                else
                {
                    if (ControlType == typeof(Best5))
                    {
                        Best5 ctl = objControl as Best5;
                        // Best5 toggles its lookup button and returns at once, before any UI
                        // entity search.
                        if (ctl.btnLookUp.IsChecked == true) ctl.btnLookUp.IsChecked = false; else ctl.btnLookUp.IsChecked = true;
                        return;
                    }


                    // FirstOrDefault yields null when no registered entity holds the control as
                    // its content, and then nothing happens.
                    objUIEnity = UIManager.UIEntityList.Where(entity => entity != null && entity.UIControl.Content == objControl).FirstOrDefault();
                }
                    
                if (objUIEnity != null)
                {
                    if (objUIEnity.UIControl.Content is MarketWatchUI)
                    {
                        MarketWatchUI mw = (MarketWatchUI)objUIEnity.UIControl.Content;
                        // After toggling, focus returns to the market watch only when the lookup
                        // has just been collapsed.
                        mw.ctlLookup.ShowHide();
                        if(mw.ctlLookup.Visibility==System.Windows.Visibility.Collapsed)
                        mw.SetFocus();
                    }

                    else if (objUIEnity.UIControl.Content is SecurityInfo)
                    {
                        SecurityInfo si = (SecurityInfo)objUIEnity.UIControl.Content;
                       
                        // A null IsChecked counts as not checked, so it becomes true; the same
                        // toggle is repeated for each window type below.
                        if (si.btnLookUp.IsChecked == true)
                            si.btnLookUp.IsChecked = false;
                        else
                            si.btnLookUp.IsChecked = true;

                    }
                    else if (objUIEnity.UIControl.Content is ContractInfo)
                    {
                        ContractInfo si = (ContractInfo)objUIEnity.UIControl.Content;
                        
                        if (si.btnLookUp.IsChecked == true)
                            si.btnLookUp.IsChecked = false;
                        else
                            si.btnLookUp.IsChecked = true;

                    }
                    else if (objUIEnity.UIControl.Content is IndexInfo)
                    {
                        IndexInfo si = (IndexInfo)objUIEnity.UIControl.Content;

                        // IndexInfo names its button btnLookup, with a lower-case u, unlike the
                        // other windows.
                        if (si.btnLookup.IsChecked == true)
                            si.btnLookup.IsChecked = false;
                        else
                            si.btnLookup.IsChecked = true;
                    }
                    else if (objUIEnity.UIControl.Content is PivotPointCalculator)
                    {
                        PivotPointCalculator si = (PivotPointCalculator)objUIEnity.UIControl.Content;

                        if (si.btnLookUp.IsChecked == true)
                            si.btnLookUp.IsChecked = false;
                        else
                            si.btnLookUp.IsChecked = true;
                    }



                }
            } 
            #endregion LookUP Click
        }

        /// <summary>
        /// Expects sender[0] as an optional MWData row and sender[1] as the chart menu ID; both
        /// paths open menu 227 with the row or null and that ID.
        /// </summary>
        public static void HandleAdvChart(object[] sender)
        {
            #region AdvChart

            int AdvChartMenuId = Convert.ToInt32(sender[1]);
           
            if (sender != null && sender.Count() > 0 && sender[0] != null)
            {
                MWData obj = sender[0] as MWData;
                // With a row, permission is checked against its MapMktSegId. A non-null entry that
                // is not MWData gives a null obj, and message NNSL273 is shown.
                if (obj != null && CommonMethods.IsAllowedClientFacility("ADVCHARTS", obj.ScripDetail.ScripDet.MapMktSegId))
                {
                    MenuManager.InvokeMenu("227", new object[] { obj, AdvChartMenuId });
                }
                else
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL273"], "ADVANCE CHARTS", C1.Silverlight.C1MessageBoxButton.OK);
                }
            }
            else
            {
                // With no row, the facility is checked without a segment.
                if (CommonMethods.IsAllowedClientFacility("ADVCHARTS"))
                {
                    MenuManager.InvokeMenu("227", new object[] { null, AdvChartMenuId });
                }
                else
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL273"], "ADVANCE CHARTS", C1.Silverlight.C1MessageBoxButton.OK);
                }
            } 
            #endregion
        }

       
        public static void SubscribeRequests()
        {
            #region Subscribe

            // Runs for operation 101 and only delegates to RequestStore.
            RequestStore.SubscribeRequests();
            #endregion Subscribe
        }

        public static void UnsubscribeRequests()
        {

            #region Unsubscribe

            // Runs for operation 102 and only delegates to RequestStore.
            RequestStore.UnsubscribeRequests();

            #endregion

        }
        /// <summary>
        /// Rebuilds the market watch, order entry, options chain and pivot point preferences from
        /// tables 1 to 4 of the array; table 0 is never read.
        /// </summary>
        public static void LoadTradingPreferences(object[] objparams)
        {
            // Any exception is caught and dropped without logging. Sections finished before it
            // keep their new values, the section in progress may be partly filled, and later
            // sections keep their earlier values.
            try
            {
                // The as cast succeeds only when the runtime array really is GridDataTable[]; a
                // plain object[] holding tables gives null, and the next line throws into the
                // catch.
                GridDataTable[] objData = objparams as GridDataTable[];
                GridDataTable objMKWPref = objData[1];

                #region MWPreferences
                // A fresh MWPreferences object is created before the loop, and each row overwrites
                // the same fields, so with several rows the last one wins.
                UserTradingPreferences.MWPreference = new MWPreferences();

                foreach (GridDataRow objRow in objMKWPref.lstGridDataRows)
                {
                    UserTradingPreferences.MWPreference.DefaultProfileId =Convert.ToString(objRow["nDefaultProfileId"]);

                    string strDefaultProfileId = UserTradingPreferences.MWPreference.DefaultProfileId;
                    if (IxtaVel.Common.User.ProfileList != null)
                    {
                        // DefaultProfile is set only when the profile list exists and contains the
                        // saved ID; otherwise it stays as the new object left it.
                        if (IxtaVel.Common.User.ProfileList.ContainsKey(strDefaultProfileId))
                        {
                            KeyValuePair<string, string> defaultProfile = new KeyValuePair<string, string>(strDefaultProfileId, IxtaVel.Common.User.ProfileList[strDefaultProfileId]);
                            UserTradingPreferences.MWPreference.DefaultProfile = defaultProfile;
                        }
                    }
                    // The saved view is kept only if MWViewList contains it; otherwise the first
                    // view in the list is used, and an empty list leaves MWDefaultView untouched.
                    if (UserTradingPreferences.MWPreference.MWViewList.Contains(Convert.ToString(objRow["sDefaultMWView"])))
                    {
                        UserTradingPreferences.MWPreference.MWDefaultView = Convert.ToString(objRow["sDefaultMWView"]);
                    }
                    else
                    {
                        if (UserTradingPreferences.MWPreference.MWViewList.Length > 0)
                            UserTradingPreferences.MWPreference.MWDefaultView = UserTradingPreferences.MWPreference.MWViewList[0];
                    }

                    UserTradingPreferences.MWPreference.ShowSparkline = Convert.ToBoolean(objRow["nDisplaySparkLine"]);
                   
                    string[] arrSelectedSparklineValues = null;
                    // SPARKLINE_VALUE holds the allowed values separated by "|"; for example,
                    // "A|B" gives ["A","B"], and a value without "|" becomes a one-element array.
                    if (ConfigManager.SPARKLINE_VALUE.Contains("|"))
                    {
                        arrSelectedSparklineValues= ConfigManager.SPARKLINE_VALUE.Split('|');
                       
                    }

                    else { arrSelectedSparklineValues = new string[] { ConfigManager.SPARKLINE_VALUE }; }


                    // The saved sparkline value is kept if it is allowed, otherwise the first
                    // allowed value is used; with config "1|5" and a saved "3", SparkLineValue
                    // becomes "1".
                    if (arrSelectedSparklineValues.Contains(Convert.ToString(objRow["nSparkLineValue"])))
                        UserTradingPreferences.MWPreference.SparkLineValue = Convert.ToString(objRow["nSparkLineValue"]);
                    else
                        UserTradingPreferences.MWPreference.SparkLineValue = arrSelectedSparklineValues.Count() > 0 ? arrSelectedSparklineValues[0] : Convert.ToString(objRow["nSparkLineValue"]);
                }
                #endregion Mkw Pref
                GridDataTable objOEPref = objData[2];

                #region OEPreferences
                // The dictionary is replaced on each load and keyed by market segment ID string.
                UserTradingPreferences.OrderPreference = new Dictionary<string, OrderPreferences>();
                foreach (GridDataRow objRow in objOEPref.lstGridDataRows)
                {
                    OrderPreferences ObjOrderPref = new OrderPreferences();
                    ObjOrderPref.MktSegmentId = Convert.ToString(objRow["nMktSegmentId"]);
                    // SelectedMktSegment is filled only for segments present in
                    // User.AllowedExchanges; other rows are still stored.
                    if (User.AllowedExchanges != null && User.AllowedExchanges.ContainsKey(ObjOrderPref.MktSegmentId))
                    {
                        KeyValuePair<string, string> SelectedSegment = new KeyValuePair<string, string>(ObjOrderPref.MktSegmentId, IxtaVel.Common.User.AllowedExchanges[ObjOrderPref.MktSegmentId]);
                        ObjOrderPref.SelectedMktSegment = SelectedSegment;

                    }
                    ObjOrderPref.PopQtyOptn =Convert.ToInt32(objRow["nPopulateQtyValue"]);
                    ObjOrderPref.PopConfMode = Convert.ToString(objRow["sOrderConfMode"]);
                    ObjOrderPref.OrderAlertOnMktClose = Convert.ToString(objRow["sOrderAlertMktClose"]);
                    ObjOrderPref.IsDefaultFocusOnPrice = Convert.ToBoolean(objRow["nDefFocusOnPrice"]);
                    ObjOrderPref.DefaultProductType = Convert.ToString(objRow["sDefaultProductType"]);

                    // PopQtyOptn 1, 2 and 3 each set one of these three flags; for example, 2 sets
                    // only IsQtyValued, and any other value leaves all three false.
                    ObjOrderPref.IsCntrTouchQty = ObjOrderPref.PopQtyOptn == 1 ? true : false;
                    ObjOrderPref.IsQtyValued = ObjOrderPref.PopQtyOptn == 2 ? true : false;
                    ObjOrderPref.IsQtyValueBased = ObjOrderPref.PopQtyOptn == 3 ? true : false;
                    ObjOrderPref.FutQty = Convert.ToInt32(objRow["nQtyForFutures"]);
                    ObjOrderPref.OptQty = Convert.ToInt32(objRow["nQtyForOptions"]);

                    ObjOrderPref.AlertMktLotFutQty = Convert.ToInt32(objRow["nAlertQtyValue"]);
                    ObjOrderPref.AlertMktLotOptQty = Convert.ToInt32(objRow["nAlertQtyOptionValue"]);
                    ObjOrderPref.AlertpriceAlertFutQtyPerc = Convert.ToDouble(objRow["nAlertQtyPricePercFut"]);
                    ObjOrderPref.AlertpriceAlertOptQtyPerc = Convert.ToDouble(objRow["nAlertQtyPricePercOpt"]);
                    ObjOrderPref.AlertValueBasedFutValue = Convert.ToInt32(objRow["nAlertValuePercFut"]);
                    ObjOrderPref.AlertValueBasedOptValue = Convert.ToInt32(objRow["nAlertValuePercOpt"]);

                    string selPopConfMode = ObjOrderPref.PopConfMode;
                    // Confirmation modes are "#"-separated; for example, "A#B" gives ["A","B"],
                    // and an empty string gives an empty list.
                    if (selPopConfMode != string.Empty)
                    {
                        ObjOrderPref.SelPopConfMode = selPopConfMode.Split("#".ToCharArray()).ToList();
                    }
                    else
                        ObjOrderPref.SelPopConfMode = new List<string>();

                              
                    // When two rows share a segment ID, the first row is kept and the later one is
                    // ignored.
                    if (!UserTradingPreferences.OrderPreference.ContainsKey(ObjOrderPref.MktSegmentId)) UserTradingPreferences.OrderPreference.Add(ObjOrderPref.MktSegmentId, ObjOrderPref);
                }
                #endregion OEPreferences
                
                GridDataTable objOptChainPref = objData[3];
                #region OptionsChainPreferences
                foreach (GridDataRow objRow in objOptChainPref.lstGridDataRows)
                {
                    // The object is created inside the loop, so with no rows the previous
                    // OptionsChainPref remains, and with several rows the last one wins.
                    UserTradingPreferences.OptionsChainPref = new OptionsChainPreferences();
                    UserTradingPreferences.OptionsChainPref.InterestRate = Convert.ToDouble(objRow["nInterestRate"]);
                    UserTradingPreferences.OptionsChainPref.Dividend = Convert.ToDouble(objRow["nDividend"]);
                    UserTradingPreferences.OptionsChainPref.UnderlyingPrice = Convert.ToInt32(objRow["nUnderlyingPrice"]);
                    UserTradingPreferences.OptionsChainPref.CallVolatility = Convert.ToDouble(objRow["nCallVolatality"]);
                    UserTradingPreferences.OptionsChainPref.PutVolatility = Convert.ToDouble(objRow["nPutVolatality"]);
                    UserTradingPreferences.OptionsChainPref.OptionPricingModel = Convert.ToInt32(objRow["nOptionsPricingModel"]);
                    UserTradingPreferences.OptionsChainPref.Step = Convert.ToInt32(objRow["nStep"]);
                    UserTradingPreferences.OptionsChainPref.IncludeUnderlying = Convert.ToBoolean(objRow["nIncludeUnderlying"]);
                }
                #endregion OptionsChainPreferences
                GridDataTable objPPPref = objData[4];
                #region PivotPointPreferences
                foreach (GridDataRow objRow in objPPPref.lstGridDataRows)
                {
                    // Follows the same last-row-wins pattern as the options chain; the four ratios
                    // are stored as strings.
                    UserTradingPreferences.PivotPointPreference = new PivotPointPreferences();
                    UserTradingPreferences.PivotPointPreference.PPCalcMethod = Convert.ToString(objRow["sCalculationMethod"]);
                    UserTradingPreferences.PivotPointPreference.PPFormulaType = Convert.ToString(objRow["sPivotPointFormulaType"]);
                    UserTradingPreferences.PivotPointPreference.PPFormula = Convert.ToString(objRow["sPivotPointFormula"]);
                    UserTradingPreferences.PivotPointPreference.PPFibRatio1 = Convert.ToString(objRow["nRatio1"]);
                    UserTradingPreferences.PivotPointPreference.PPFibRatio2 = Convert.ToString(objRow["nRatio2"]);
                    UserTradingPreferences.PivotPointPreference.PPFibRatio3 = Convert.ToString(objRow["nRatio3"]);
                    UserTradingPreferences.PivotPointPreference.PPFibRatio4 = Convert.ToString(objRow["nRatio4"]);
                }
                #endregion PivotPointPreferences
            }
            catch (Exception)
            {
            }
        }





    }
}
