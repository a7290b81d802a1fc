/*
 * Backs a multi-leg order entry form with up to three legs, where assigning one property sets off
 * a chain of dependent updates. Setting ExchangeList filters it and picks an Exchange, and
 * Exchange fills the order types. OrderType clears the order, sets price bounds, looks up
 * validities under the key "Exchange|OrderType" and refills the buy/sell and instrument lists.
 * Each list setter selects its first entry, which runs that item's setter: Instrument resolves
 * market segment IDs and price limits, while Symbol and ExpiryDate fetch scrip details. In Spread
 * mode leg 1 drives leg 2, and NSE, NSECDS and BSECDS spreads take their legs from the spread
 * symbol dictionary instead of the symbol setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using IxtaVel.Common;



#region IxtaVel
using IxtaVel.API;
#endregion


namespace IxtaVel.Trading
{
    /// <summary>
    /// This is the ViewModel class for Multileg Order page
    /// </summary>
    public partial class MultiLegOrder : BaseViewModel
    {
        #region properties

        #region delegate

        public event MultiLegRequest evMultiLegRequest;

        #endregion

        #region Public Properties

        private Dictionary<string, List<string>> OrderTypeMaster { get; set; }
        /// <summary>
        /// Keyed by exchange and order type joined with "|", for example "NSE|Spread". The
        /// OrderType setter reads it with the indexer, so every pair that can be selected needs an
        /// entry, or a KeyNotFoundException is thrown.
        /// </summary>
        public static Dictionary<string, List<string>> ValidityMaster { get; set; }

        public List<string> ScripList
        {
            get { return objScripLst; }
            set { objScripLst = value; }
        }

        public List<string> ScripListEQ
        {
            get { return objScripLstEQ; }
            set { objScripLstEQ = value; }
        }

        List<string> lstExchange;
        List<string> lstBuySell1, lstBuySell2, lstBuySell3;
        List<string> lstInstrument1, lstInstrument2, lstInstrument3;
        List<string> lstStrikePrice1;
        string dblStrikePrice1;
        List<string> lstStrikePrice2;
        string dblStrikePrice2;
        List<string> lstStrikePrice3;
        string dblStrikePrice3;

        List<string> lstOptionTypes1;
        List<string> lstOptionTypes2;
        List<string> lstOptionTypes3;

        List<string> lstProductType1;
        List<string> lstProductType2;
        List<string> lstProductType3;

        private double dblQty1, dblPrice1;
        private double dblQty2, dblPrice2;
        private double dblQty3, dblPrice3;

        List<string> lstOrderType;
        List<string> lstValidity;
        List<string> lstBookType;

        string strSecurityDesc;
        List<string> objScripLst;
        List<string> objScripLstEQ;
        string strOrderMode1, strOrderMode2, strOrderMode3;
        double dblMaxPriceValue;
        double dblMinPriceValue;
        int intClientOrderNumber;
        bool bIsCOLChecked;
        double dblHidPrice;

        int intMapMktSegID1, intMarketSegID1;
        int intIncrementLot1;
        double dblIncrementPriceTick1;

        int intMapMktSegID2, intMarketSegID2;
        int intIncrementLot2;
        double dblIncrementPriceTick2;

        int intMapMktSegID3, intMarketSegID3;
        int intIncrementLot3;
        double dblIncrementPriceTick3;

        ScripKey oScripKeyLeg1;
        ScripKey oScripKeyLeg2;
        ScripKey oScripKeyLeg3;

        string strSpreadSymbolEnDis;

        bool bModifyFlag;
        #endregion

        #region Private Properties
        GetScripSymbolsEvent1 objGetScripSymbols1;
        GetScripSymbolsEvent3 objGetScripSymbols3;
        GetScripSymbolsEvent2 objGetScripSymbols2;

        public static Dictionary<string, List<string>> InstrumentTypes { get; set; }
        public OrderPreferences OrderPref { get; set; }

        ScripKey objScripKey;
        List<ScripKey> objScripKeys;

        int intOrderPreferenceFlag;
        int intMarketSegID;
        int intLotSize;
        int intLegIndex;
        private decimal dblValue;
        private double dblMinIncrementPrice;
        private double dblMaxIncrementPrice;
        #endregion

        #region Public Properties

        public int DecimalLocator1
        {
            get { return intDecimalLocator1; }
            set { intDecimalLocator1 = value; }
        }
        
        public int MapMktSegID1
        {
            get { return intMapMktSegID1; }
            set { intMapMktSegID1 = value; }
        }

        public int MarketSegID1
        {
            get { return intMarketSegID1; }
            set { intMarketSegID1 = value; }
        }
        
        public string MarketLot1
        {
            get { return strMarketLot1; }
            set { strMarketLot1 = value; }
        }

        public string PriceTick1
        {
            get { return strPriceTick1; }
            set { strPriceTick1 = value; }
        }

        /// <summary>
        /// Token text "0" counts as no token, the same as null or empty. Only a real token, on a
        /// non-Spread order, re-applies the order preferences for leg 1. Assigning the same token
        /// again re-applies them again.
        /// </summary>
        public string TokenNo1
        {
            get { return strTokenNo1; }
            set
            {
                strTokenNo1 = value;
                if (TokenNo1 != null && TokenNo1.Length > 0 && TokenNo1 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(1);
                }
            }
        }

        public string ExOrdNo1 { get { return strExOrdNo1; } set { strExOrdNo1 = value; } }
        public string ExOrdNo2 { get { return strExOrdNo2; } set { strExOrdNo2 = value; } }
        public string ExOrdNo3 { get { return strExOrdNo3; } set { strExOrdNo3 = value; } }

        /// <summary>
        /// In Spread mode leg 2's quantity follows leg 1 through the Quantity2 property, so
        /// Quantity2's change is raised before Quantity1's. Changing Quantity2 never writes back to
        /// leg 1.
        /// </summary>
        public double Quantity1 { get { return dblQty1; } set { dblQty1 = value; if (OrderType == "Spread") Quantity2 = Quantity1; RaisePropertyChanged("Quantity1"); } }
        public double Price1 { get { return dblPrice1; } set { dblPrice1 = value; RaisePropertyChanged("Price1"); } }

        public int IncrementLot1
        {
            get { return intIncrementLot1; }
            set { intIncrementLot1 = value; RaisePropertyChanged("IncrementLot1"); }
        }
        public double IncrementPriceTick1
        {
            get { return dblIncrementPriceTick1; }
            set { dblIncrementPriceTick1 = value; RaisePropertyChanged("IncrementPriceTick1"); }
        }

        public int DecimalLocator2
        {
            get { return intDecimalLocator2; }
            set { intDecimalLocator2 = value; }
        }
        
        public int MapMktSegID2
        {
            get { return intMapMktSegID2; }
            set { intMapMktSegID2 = value; }
        }

        public int MarketSegID2
        {
            get { return intMarketSegID2; }
            set { intMarketSegID2 = value; }
        }
        
        public string MarketLot2
        {
            get { return strMarketLot2; }
            set { strMarketLot2 = value; }
        }

        public string PriceTick2
        {
            get { return strPriceTick2; }
            set { strPriceTick2 = value; }
        }

        public string TokenNo2
        {
            get { return strTokenNo2; }
            set
            {
                strTokenNo2 = value;
                if (TokenNo2 != null && TokenNo2.Length > 0 && TokenNo2 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(2);
                }
            }
        }

        /// <summary>
        /// Leg 2's quantity has no coupling of its own; in Spread mode it is overwritten whenever
        /// Quantity1 is set.
        /// </summary>
        public double Quantity2 { get { return dblQty2; } set { dblQty2 = value; RaisePropertyChanged("Quantity2"); } }

        public double Price2 { get { return dblPrice2; } set { dblPrice2 = value; RaisePropertyChanged("Price2"); } }

        public int IncrementLot2
        {
            get { return intIncrementLot2; }
            set { intIncrementLot2 = value; RaisePropertyChanged("IncrementLot2"); }
        }
        public double IncrementPriceTick2
        {
            get { return dblIncrementPriceTick2; }
            set { dblIncrementPriceTick2 = value; RaisePropertyChanged("IncrementPriceTick2"); }
        }

        public int DecimalLocator3 { get { return intDecimalLocator3; } set { intDecimalLocator3 = value; } }
        public int MapMktSegID3
        {
            get { return intMapMktSegID3; }
            set { intMapMktSegID3 = value; }
        }
        public int MarketSegID3
        {
            get { return intMarketSegID3; }
            set { intMarketSegID3 = value; }
        }
        public string MarketLot3 { get { return strMarketLot3; } set { strMarketLot3 = value; } }
        public string PriceTick3
        { get { return strPriceTick3; } set { strPriceTick3 = value; } }
        public string TokenNo3
        {
            get { return strTokenNo3; }
            set
            {
                strTokenNo3 = value;
                if (TokenNo3 != null && TokenNo3.Length > 0 && TokenNo3 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(3);
                }
            }
        }
        public double Quantity3
        {
            get { return dblQty3; }
            set { dblQty3 = value; RaisePropertyChanged("Quantity3"); }
        }

        public double Price3 { get { return dblPrice3; } set { dblPrice3 = value; RaisePropertyChanged("Price3"); } }

        public int IncrementLot3
        {
            get { return intIncrementLot3; }
            set { intIncrementLot3 = value; RaisePropertyChanged("IncrementLot3"); }
        }
        public double IncrementPriceTick3
        {
            get { return dblIncrementPriceTick3; }
            set { dblIncrementPriceTick3 = value; RaisePropertyChanged("IncrementPriceTick3"); }
        }

        /// <summary>
        /// LoadSpreadScrips runs before the new value is stored, so it gets the new exchange only
        /// through its argument; reading Exchange inside it would still give the old one. Order
        /// types are refilled from the stored value, and ShowHideCOL is passed an empty validity
        /// because the validity for the new exchange is not chosen until an order type is set.
        /// </summary>
        public string Exchange
        {
            get { return strExchange; }
            set
            {
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                    LoadSpreadScrips(value);
                strExchange = value;
                FillOrderType(Exchange);
                ShowHideCOL("");
                RaisePropertyChanged("Exchange");
            }
        }

        /// <summary>
        /// Keeps only the six listed exchanges, in the order they arrive, and stores the filtered
        /// copy rather than the list passed in. Example: ["BSE","NSE","MCX"] becomes ["NSE","MCX"]
        /// and Exchange becomes "NSE". An empty result sets Exchange to an empty string, which
        /// still runs the Exchange setter's cascade.
        /// </summary>
        public List<string> ExchangeList
        {
            get { return lstExchange; }
            set
            {
                lstExchange = value;
                string[] strArrExch = { "NSE", "MCX", "NCDEX", "MCXSX", "NSECDS", Constants.C_S_GBOT_EXCHANGE_TEXT };
                var strArr = lstExchange.Where(a => strArrExch.Contains(a));
                lstExchange = strArr.ToList();
                Exchange = lstExchange.Count > 0 ? lstExchange[0] : string.Empty;
                RaisePropertyChanged("ExchangeList");
            }
        }

        public string BookType
        {
            get { return strBookType; }
            set { strBookType = value; RaisePropertyChanged("BookType"); }
        }

        /// <summary>
        /// Selects the first book type with no count check, so the list must hold at least one
        /// entry or an ArgumentOutOfRangeException is thrown.
        /// </summary>
        public List<string> BookTypeList
        {
            get { return lstBookType; }
            set
            {
                lstBookType = value;
                BookType = lstBookType[0];
                RaisePropertyChanged("BookTypeList");
            }
        }

        /// <summary>
        /// The order is cleared before the new type is stored, so ClearOrder still sees the
        /// previous type. The order of the steps that follow matters: the validity lookup needs
        /// both Exchange and the new OrderType, and DisableFields runs after the instrument lists
        /// so it sees the final selections.
        /// </summary>
        public string OrderType
        {
            get { return strOrderType; }
            set
            {
                ClearOrder();
                strOrderType = value;

                // Spread prices may be negative, down to -99999.99, with a ceiling of
                // 9,999,999.99. Other types only reset the floor to zero and leave the maximum as
                // it is; the Instrument setters set it per market segment through SetMaximumPrice.
                if (OrderType == "Spread")
                {
                    MinimumPrice = -99999.99;
                    MaximumPrice = +9.99999999e+6;
                }
                else
                {
                    MinimumPrice = 0;
                }
                HideShowSpreadSymbol();
                ValidityList = ValidityMaster[Exchange + "|" + OrderType];
                FillBuySellDD(OrderType);
                // Only NSE, NSECDS and BSECDS spreads fill the spread symbol list, whose selection
                // supplies the leg scrips through FillScripsFromSpreadDD.
                if ((Exchange == "NSE" || Exchange == "NSECDS" || Exchange == "BSECDS") && OrderType == "Spread")
                    FillSpreadDropDown(Exchange);
                FillInstrumentDropDowns(OrderType);
                DisableFields();
                RaisePropertyChanged("OrderType");
            }
        }
        /// <summary>
        /// Gets/Sets OrderTypeList
        /// </summary>
        public List<string> OrderTypeList
        {
            get { return lstOrderType; }
            set
            {
                lstOrderType = value;
                RaisePropertyChanged("OrderTypeList");
            }
        }

        /// <summary>
        /// Each validity change re-evaluates ShowHideCOL with the chosen value, whereas the
        /// Exchange setter calls it with an empty string.
        /// </summary>
        public string Validity
        {
            get { return strValidity; }
            set
            {
                strValidity = value;
                ShowHideCOL(strValidity);

                RaisePropertyChanged("Validity");
            }
        }

        /// <summary>
        /// Taking the first entry runs the Validity setter, so an empty list throws and a null list
        /// throws a NullReferenceException.
        /// </summary>
        public List<string> ValidityList
        {
            get { return lstValidity; }
            set
            {
                lstValidity = value;
                Validity = lstValidity[0];
                RaisePropertyChanged("ValidityList");
            }
        }

        /// <summary>
        /// Gets/Sets BuySell
        /// </summary>
        public string BuySell1
        {
            get { return strBuySell1; }
            set
            {
                strBuySell1 = value;
                ToggleBuySellForSpread(1);
                if (TokenNo1 != null && TokenNo1.Length > 0 && TokenNo1 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(1);
                }
                RaisePropertyChanged("BuySell1");
            }
        }

        /// <summary>
        /// Gets/Sets BuySell
        /// </summary>
        public string BuySell2
        {
            get { return strBuySell2; }
            set
            {
                strBuySell2 = value;
                if (TokenNo2 != null && TokenNo2.Length > 0 && TokenNo2 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(2);
                }
                RaisePropertyChanged("BuySell2");
            }
        }

        /// <summary>
        /// Gets/Sets BuySell
        /// </summary>
        public string BuySell3
        {
            get { return strBuySell3; }
            set
            {
                strBuySell3 = value;
                if (TokenNo3 != null && TokenNo3.Length > 0 && TokenNo3 != "0")
                {
                    if (OrderType != "Spread")
                        SetDetailsByPreference(3);
                }
                RaisePropertyChanged("BuySell3");
            }
        }

        /// <summary>
        /// Gets/Sets BuySellList
        /// </summary>
        public List<string> BuySellList1
        {
            get { return lstBuySell1; }
            set
            {
                lstBuySell1 = value;
                BuySell1 = lstBuySell1[0];
                RaisePropertyChanged("BuySellList1");
            }
        }

        /// <summary>
        /// Gets/Sets BuySellList
        /// </summary>
        public List<string> BuySellList2
        {
            get { return lstBuySell2; }
            set
            {
                lstBuySell2 = value;
                BuySell2 = lstBuySell2[0];
                RaisePropertyChanged("BuySellList2");
            }
        }

        /// <summary>
        /// Gets/Sets BuySellList
        /// </summary>
        public List<string> BuySellList3
        {
            get { return lstBuySell3; }
            set
            {
                lstBuySell3 = value;
                if (lstBuySell3.Count > 0)
                    BuySell3 = lstBuySell3[0];
                else
                    BuySell3 = string.Empty;
                RaisePropertyChanged("BuySellList3");
            }
        }
        
        /// <summary>
        /// Gets or sets NSESpreadSymbolDict
        /// </summary>
        public Dictionary<string, string> NSESpreadSymbolDict
        {
            get
            {
                return objNSESpreadSymbolDict;
            }
            set
            {
                objNSESpreadSymbolDict = value;
                if (objNSESpreadSymbolDict != null && objNSESpreadSymbolDict.Count > 0)
                    NSESpreadSymbolList = objNSESpreadSymbolDict.Values.ToList();

                else
                    NSESpreadSymbolList = new List<string>();
            }
        }

        /// <summary>
        /// Gets or sets NSESpreadSymbolList
        /// </summary>
        public List<string> NSESpreadSymbolList
        {
            get
            {
                return lstNSESpreadSymbol;
            }
            set
            {
                lstNSESpreadSymbol = value;
                if (lstNSESpreadSymbol.Count > 0)
                    NSESpreadSymbol = lstNSESpreadSymbol[0];
                RaisePropertyChanged("NSESpreadSymbolList");
            }
        }

        /// <summary>
        /// Gets or sets NSESpreadSymbol
        /// </summary>
        public string NSESpreadSymbol
        {
            get
            {
                return strNSESpreadSymbol;
            }
            set
            {
                strNSESpreadSymbol = value;
                FillScripsFromSpreadDD(NSESpreadSymbolDict.SingleOrDefault(a => a.Value == value).Key);
                DisableFields();
                RaisePropertyChanged("NSESpreadSymbol");
            }
        }

        /// <summary>
        /// Gets or sets InstrumentList
        /// </summary>
        public List<string> InstrumentList1
        {
            get
            {
                return lstInstrument1;
            }
            set
            {
                lstInstrument1 = value;
                if (lstInstrument1.Count > 0)
                    Instrument1 = lstInstrument1[0];
                else
                    Instrument1 = string.Empty;
                RaisePropertyChanged("InstrumentList1");
            }
        }

        /// <summary>
        /// Gets or sets InstrumentList
        /// </summary>
        public List<string> InstrumentList2
        {
            get
            {
                return lstInstrument2;
            }
            set
            {
                lstInstrument2 = value;
                if (OrderType != "Spread")
                {
                    if (lstInstrument2.Count > 0)
                        Instrument2 = lstInstrument2[0];
                    else
                        Instrument2 = string.Empty;
                }
                RaisePropertyChanged("InstrumentList2");
            }
        }

        /// <summary>
        /// Gets or sets InstrumentList
        /// </summary>
        public List<string> InstrumentList3
        {
            get
            {
                return lstInstrument3;
            }
            set
            {
                lstInstrument3 = value;
                if (lstInstrument3.Count > 0)
                    Instrument3 = lstInstrument3[0];
                else
                    Instrument3 = string.Empty;
                RaisePropertyChanged("InstrumentList3");
            }
        }

        /// <summary>
        /// Gets/Sets Instrument
        /// </summary>
        public string Instrument1
        {
            get { return strInstrument1; }
            set
            {
                ClearLeg1();
                strInstrument1 = value;
                EnableDisableFields(1);
                if (OrderType == "Spread" && strInstrument1 != "EQUITIES")
                {
                    Instrument2 = strInstrument1;
                }
                if (Instrument1.Length > 0)
                    FillProductType1();
                else
                    ProductTypeList1 = new List<string>();
                // The price formatter, limits and order preference calls receive only the segment
                // ID, not the leg number. Example: when Instrument1 copies into Instrument2, leg 2
                // makes these calls first and leg 1 makes them last.
                if (Instrument1.Length > 0)
                {
                    MarketSegID1 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, Instrument1));
                    MapMktSegID1 = TradingMethods.GetMappedMarketSegmentId(MarketSegID1);
                    SetPriceFormatter(MarketSegID1);
                    SetMaximumPrice(MarketSegID1);
                    SetMinimumPrice(OrderType, MarketSegID1);
                    SetOrderPreference(MarketSegID1.ToString());
                }
                
                RaisePropertyChanged("Instrument1");
            }
        }

        /// <summary>
        /// Mirrors Instrument1 without the Spread copy: it clears leg 2, resolves its segment IDs
        /// and applies the price settings for that segment.
        /// </summary>
        public string Instrument2
        {
            get { return strInstrument2; }
            set
            {
                ClearLeg2();
                strInstrument2 = value;
                EnableDisableFields(2);
                if (Instrument2.Length > 0)
                {
                    FillProductType2();
                }else
                    ProductTypeList2 = new List<string>();
                if (Instrument2.Length > 0)
                {
                    MarketSegID2 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, Instrument2));
                    MapMktSegID2 = TradingMethods.GetMappedMarketSegmentId(MarketSegID2);
                    SetPriceFormatter(MarketSegID2);
                    SetMaximumPrice(MarketSegID2);
                    SetMinimumPrice(OrderType, MarketSegID2);
                    SetOrderPreference(MarketSegID2.ToString());
                }
                RaisePropertyChanged("Instrument2");
            }
        }

        /// <summary>
        /// Gets/Sets Instrument
        /// </summary>
        public string Instrument3
        {
            get { return strInstrument3; }
            set
            {
                ClearLeg3();
                strInstrument3 = value;
                EnableDisableFields(3);
                if (Instrument3.Length > 0)
                {
                    FillProductType3();
                }
                else
                    ProductTypeList3 = new List<string>();
                if (Instrument3.Length > 0)
                {
                    MarketSegID3 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, Instrument3));
                    MapMktSegID3 = TradingMethods.GetMappedMarketSegmentId(MarketSegID3);
                    SetPriceFormatter(MarketSegID3);
                    SetMaximumPrice(MarketSegID3);
                    SetMinimumPrice(OrderType, MarketSegID3);
                    SetOrderPreference(MarketSegID3.ToString());
                }

                RaisePropertyChanged("Instrument3");
            }
        }

        /// <summary>
        /// Gets/Sets Symbol
        /// </summary>
        public string Symbol1
        {
            get { return strSymbol1; }
            set
            {
                strSymbol1 = value.ToUpper();

                if (Symbol1.Trim() != string.Empty)
                {
                    if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                        BindFuturesNOptionsFields(1);
                }
                RaisePropertyChanged("Symbol1");
            }
        }

        /// <summary>
        /// Same rules as Symbol1, binding leg 2's futures and options fields.
        /// </summary>
        public string Symbol2
        {
            get { return strSymbol2; }
            set
            {
                strSymbol2 = value.ToUpper();
                if (Symbol2.Trim() != string.Empty)
                {
                    if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                        BindFuturesNOptionsFields(2);
                }
                RaisePropertyChanged("Symbol2");
            }
        }
        /// <summary>
        /// Gets/Sets Symbol
        /// </summary>
        public string Symbol3
        {
            get { return strSymbol3; }
            set
            {
                strSymbol3 = value.ToUpper();
                if (Symbol3.Trim() != string.Empty)
                {
                    if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                        BindFuturesNOptionsFields(3);
                }
                RaisePropertyChanged("Symbol3");
            }
        }


        /// <summary>
        /// Gets or sets ExpiryDatesLDict1
        /// </summary>
        public Dictionary<string, string> ExpiryDatesLDict1
        {
            get { return objExpiryDatesDict1; }
            set
            {
                objExpiryDatesDict1 = value;
                if (objExpiryDatesDict1 != null && objExpiryDatesDict1.Count > 0)
                    ExpiryList1 = objExpiryDatesDict1.Values.ToList();
                else
                    ExpiryList1 = new List<string>();
            }
        }

        /// <summary>
        /// Gets or sets ExpiryList
        /// </summary>
        public List<string> ExpiryList1
        {
            get { return objExpiryList1; }
            set
            {
                objExpiryList1 = value;
                if (objExpiryList1 != null && objExpiryList1.Count > 0)
                    ExpiryDate1 = objExpiryList1.First();
                RaisePropertyChanged("ExpiryList1");
            }
        }

        public string ExpiryDate1
        {
            get { return strExpDate1; }
            set
            {
                strExpDate1 = value;
                iValue = 1;
                if (strExpDate1 == null && ExpiryList1.Count > 0)
                    strExpDate1 = ExpiryList1.ElementAt(0);
                if (Instrument1.Length > 0 && MarketSegID1 == 0)
                {
                    MarketSegID1 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(Exchange, Instrument1));
                    MapMktSegID1 = TradingMethods.GetMappedMarketSegmentId(MarketSegID1);
                }
                // As in the symbol setters, NSE, NSECDS and BSECDS spreads take their legs from the
                // spread symbol and fetch no details here.
                if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                {
                    // Instruments whose names start with "OPT" load strike prices for leg 1, and
                    // all others fetch futures scrip details. Example: an options instrument first
                    // needs a strike before its scrip can be resolved.
                    if (!Instrument1.StartsWith("OPT"))
                    {
                        GetScripDetailsForFutures(1);

                    }
                    else if (Instrument1.StartsWith("OPT"))
                        BindStrikePrice(1);
                }
                RaisePropertyChanged("ExpiryDate1");
            }
        }
        #endregion

        #endregion
    }
}
