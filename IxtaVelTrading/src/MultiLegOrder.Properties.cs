/*
 * Holds the state and bindable properties of a WPF view model for entering or modifying an order
 * of up to three legs, and its constructor. Each leg's setters cascade: an expiry dictionary fills
 * the expiry list, the list picks an expiry date, and the date either fetches futures scrip
 * details or fills the strike list. Choosing a strike or option type then fetches option scrip
 * details. Most setters raise PropertyChanged so bound controls refresh, and the EnDis flags let
 * the view lock individual fields. The constructor loads the master lists and picks the exchange.
 * It then either sets default sides for a new order, or restores legs 1 and 2 from a request and
 * locks the fields that cannot change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IxtaVel.API;
using System.ComponentModel;
using IxtaVel.Common;


namespace IxtaVel.Trading
{    
    public partial class MultiLegOrder : BaseViewModel
    {
        #region Variables
        string strExchange = string.Empty;
        string strBuySell1 = string.Empty;
        string strBuySell2 = string.Empty;
        string strBuySell3 = string.Empty;
        string strInstrument1 = string.Empty;
        string strInstrument2 = string.Empty;
        string strInstrument3 = string.Empty;
        string strExpDate1 = string.Empty;
        /// <summary>
        /// Per-leg expiry storage: the dictionary's values become the list shown to the user, and
        /// the chosen entry from that list is held in strExpDate1.
        /// </summary>
        List<string> objExpiryList1 = new List<string>();
        Dictionary<string, string> objExpiryDatesDict1 = new Dictionary<string, string>();
        string strExpDate2 = string.Empty;
        List<string> objExpiryList2 = new List<string>();
        Dictionary<string, string> objExpiryDatesDict2 = new Dictionary<string, string>();
        string strExpDate3 = string.Empty;
        List<string> objExpiryList3 = new List<string>();
        Dictionary<string, string> objExpiryDatesDict3 = new Dictionary<string, string>();
        string strOptionType1 = string.Empty;
        string strOptionType2 = string.Empty;
        string strOptionType3 = string.Empty;
        string strProductType1 = string.Empty;
        string strProductType2 = string.Empty;
        string strProductType3 = string.Empty;
        string strExOrdNo1 = string.Empty;
        string strExOrdNo2 = string.Empty;
        string strExOrdNo3 = string.Empty;
        string strOrderType = string.Empty;
        string strValidity = string.Empty;
        string strBookType = string.Empty;
        string strSymbol1 = string.Empty;
        string strSymbol2 = string.Empty;
        string strSymbol3 = string.Empty;
        /// <summary>
        /// Spread symbols for NSE spreads; the constructor matches an incoming symbol against this
        /// dictionary's values to preselect the spread symbol.
        /// </summary>
        Dictionary<string, string> objNSESpreadSymbolDict = new Dictionary<string, string>();
        List<string> lstNSESpreadSymbol = new List<string>();
        string strNSESpreadSymbol = string.Empty;
        string SegmentFileName = string.Empty;
        /// <summary>
        /// Standard .NET numeric format string; "F2" renders prices with two decimal places until
        /// PriceFormatter is changed.
        /// </summary>
        string strFormatter = "F2";
        string strGatewayOrderNo = string.Empty;
        string strOrderTime = string.Empty;
        bool bIsCOLEnabled = true;        
        string strCOLDisclaimer = string.Empty;
        /// <summary>
        /// Holds a WPF Visibility name as text, so the view binds it directly; it starts hidden
        /// ("Collapsed").
        /// </summary>
        string bIsCOLVisible = "Collapsed";
        Dictionary<string, ScripKey> dcLegScrips = new Dictionary<string, ScripKey>();
        string strHidSymbol = string.Empty;
        /// <summary>
        /// strHidSymbol and strHidBuySell keep the raw constructor arguments, separate from the leg
        /// fields that the setters rewrite.
        /// </summary>
        string strHidBuySell = string.Empty;

        /// <summary>
        /// Each leg's decimal locator starts at 100 until a scrip lookup or a modify request
        /// supplies the real value.
        /// </summary>
        int intDecimalLocator1 = 100;
        string strMarketLot1 = string.Empty;
        string strPriceTick1 = string.Empty;
        string strTokenNo1 = string.Empty;

        int intDecimalLocator2 = 100;
        string strMarketLot2 = string.Empty;
        string strPriceTick2 = string.Empty;
        string strTokenNo2 = string.Empty;

        int intDecimalLocator3 = 100;
        string strMarketLot3 = string.Empty;
        string strPriceTick3 = string.Empty;
        string strTokenNo3 = string.Empty;

        /// <summary>
        /// Every field starts editable; only the modify path of the constructor turns selected
        /// flags off.
        /// </summary>
        bool bExchangeEnDis= true;
        bool bBookTypeEnDis= true;
        bool bOrderTypeEnDis= true;
        bool bValidityEnDis= true;
        bool bBuySell1EnDis= true;
        bool bBuySell3EnDis= true;
        bool bBuySell2EnDis= true;

        bool bInst1EnDis= true;
        bool bInst2EnDis= true;
        bool bInst3EnDis= true;

        bool bSymbol1EnDis= true;
        bool bSymbol2EnDis= true;
        bool bSymbol3EnDis= true;

        bool bExpDate1EnDis= true;
        bool bExpDate2EnDis= true;
        bool bExpDate3EnDis= true;

        bool bStkPr1EnDis= true;
        bool bStkPr2EnDis= true;
        bool bStkPr3EnDis= true;

        bool bOptType1EnDis= true;
        bool bOptType2EnDis= true;
        bool bOptType3EnDis= true;

        bool bProductType1EnDis= true;
        bool bProductType2EnDis= true;
        bool bProductType3EnDis= true;

        bool bQty1EnDis= true;
        bool bQty2EnDis= true;
        bool bQty3EnDis= true;

        bool bPrice1EnDis= true;
        bool bPrice2EnDis= true;
        bool bPrice3EnDis= true;

        /// <summary>
        /// Records which leg (2 or 3) last had its expiry date assigned; the ExpiryDate2 and
        /// ExpiryDate3 setters write it before they run any lookup.
        /// </summary>
        int iValue = 0;
        #endregion

        #region propterties

        /// <summary>
        /// Assigning a dictionary replaces the leg-2 expiry list with its values, or with an empty
        /// list when the dictionary is null or empty. Either way, the ExpiryList2 setter runs and
        /// may pick a new expiry date.
        /// </summary>
        public Dictionary<string, string> ExpiryDatesLDict2
        {
            get { return objExpiryDatesDict2; }
            set
            {
                objExpiryDatesDict2 = value;

                if (objExpiryDatesDict2 != null && objExpiryDatesDict2.Count > 0)
                    ExpiryList2 = objExpiryDatesDict2.Values.ToList();
                else
                    ExpiryList2 = new List<string>();
            }
        }

        public List<string> ExpiryList2
        {
            get { return objExpiryList2; }
            set
            {
                // The field is stored first because the code below reads the new list back through
                // the ExpiryList2 getter.
                objExpiryList2 = value;
               
                // When leg 2 trades the same instrument and symbol as leg 1, leg 2 defaults to the
                // expiry after leg 1's. Otherwise it defaults to the first entry.
                if (Instrument2 == Instrument1 && Symbol2 == Symbol1 && ExpiryDate1.Length > 0)
                {
                    var strExpiryDate = ExpiryDate1;
                    // Example with list [A, B, C]: if leg 1 is B, d is 1 and leg 2 gets C. If leg
                    // 1 is C, d+1 equals the count 3, so it wraps to A. If leg 1's expiry is not
                    // in the list, d is -1 and leg 2 gets the first entry.
                    var d = ExpiryList2.IndexOf(strExpiryDate);
                    if (d + 1 == ExpiryList2.Count)
                    {
                        if (objExpiryList2 != null && objExpiryList2.Count > 0)
                            ExpiryDate2 = objExpiryList2.First();
                    }
                    else 
                        ExpiryDate2 = ExpiryList2[d + 1];
                }
                else
                {
                    if (objExpiryList2 != null && objExpiryList2.Count > 0)
                        ExpiryDate2 = objExpiryList2.First();
                }
                // The list notification is raised after ExpiryDate2 has been assigned, so the
                // expiry date setter's lookups run before the view sees the new list.
                RaisePropertyChanged("ExpiryList2");
            }
        }

        public string ExpiryDate2
        {
            get { return strExpDate2; }
            set
            {
                // The field is written before the null check, so a null assignment falls back to
                // the first listed expiry. An empty list leaves it null.
                strExpDate2 = value;
                iValue = 2;
                
                if (strExpDate2 == null && ExpiryList2.Count > 0) 
                    strExpDate2 = ExpiryList2.ElementAt(0);
                
                // The segment ID is derived only while MarketSegID2 is still 0 and an instrument
                // is set. Later expiry changes reuse the stored ID and its mapped value.
                if (Instrument2.Length > 0 && MarketSegID2 == 0)
                {
                    MarketSegID2 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(this.Exchange, Instrument2));
                    MapMktSegID2 = TradingMethods.GetMappedMarketSegmentId(MarketSegID2);
                }

                // For NSE, NSECDS and BSECDS spreads, scrip details are not fetched per leg from the expiry here.
                // Otherwise futures fetch scrip details straight away, while options first fill
                // the strike list, and choosing a strike then triggers the fetch.
                if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                {
                    // Any instrument whose name does not start with "OPT" is treated as a future
                    // and looked up immediately. The else branch covers the "OPT" case.
                    if (!Instrument2.StartsWith("OPT"))
                    {
                        GetScripDetailsForFutures(2);
                    }
                    else if (Instrument2.StartsWith("OPT"))
                        BindStrikePrice(2);
                }
                RaisePropertyChanged("ExpiryDate2");
            }
        }

        /// <summary>
        /// Same as the leg-2 dictionary: its values, or an empty list, go into ExpiryList3, which
        /// then picks leg 3's expiry.
        /// </summary>
        public Dictionary<string, string> ExpiryDatesLDict3
        {
            get { return objExpiryDatesDict3; }
            set
            {
                objExpiryDatesDict3 = value;

                if (objExpiryDatesDict3 != null && objExpiryDatesDict3.Count > 0)
                    ExpiryList3 = objExpiryDatesDict3.Values.ToList();
                else
                    ExpiryList3 = new List<string>();
            }
        }

        public List<string> ExpiryList3
        {
            get { return objExpiryList3; }
            set
            {
                objExpiryList3 = value;
                
                // Leg 3 chains off leg 2, not leg 1: with a matching instrument and symbol it
                // takes the expiry after leg 2's, wrapping to the first entry past the end of the
                // list.
                if (Instrument3 == Instrument2 && Symbol3 == Symbol2 && ExpiryDate2.Length > 0)
                {
                    var strExpiryDate = ExpiryDate2;
                    var d = ExpiryList3.IndexOf(strExpiryDate);
                    if (d + 1 == ExpiryList3.Count)
                    {
                        if (objExpiryList3 != null && objExpiryList3.Count > 0)
                            ExpiryDate3 = objExpiryList3.First();
                    }
                    else
                        ExpiryDate3 = ExpiryList3[d + 1];
                }
                else
                {
                    if (objExpiryList3 != null && objExpiryList3.Count > 0)
                        ExpiryDate3 = objExpiryList3.First();
                }
                RaisePropertyChanged("ExpiryList3");
            }
        }

        public string ExpiryDate3
        {
            get { return strExpDate3; }
            set
            {
                strExpDate3 = value;
                // Marks leg 3 as the last leg whose expiry was set, before the segment and scrip
                // lookups run.
                iValue = 3;
                
                if (strExpDate3 == null && ExpiryList3.Count > 0) 
                    strExpDate3 = ExpiryList3.ElementAt(0);
                
                // As for leg 2, the segment IDs are filled once, when still 0, from the current
                // Exchange and Instrument3.
                if (Instrument3.Length > 0 && MarketSegID3 == 0)
                {
                    MarketSegID3 = Convert.ToInt32(TradingMethods.GetMarketSegmentID(this.Exchange, Instrument3));
                    MapMktSegID3 = TradingMethods.GetMappedMarketSegmentId(MarketSegID3);
                }

                // This is the same spread exemption as for leg 2. Leg 3 skips the scrip and
                // strike lookups in that case.
                if ((Exchange != "NSE" && Exchange != "NSECDS" && Exchange != "BSECDS") || OrderType != "Spread")
                {
                                    
                if (!Instrument3.StartsWith("OPT"))
                {
                    GetScripDetailsForFutures(3);
                }
                else if (Instrument3.StartsWith("OPT"))
                    BindStrikePrice(3);
                }

                RaisePropertyChanged("ExpiryDate3");
            }
        }

        /// <summary>
        /// Setting a strike list immediately selects its first strike, or an empty string for an
        /// empty list. That assignment runs the StrikePrice1 setter and its option lookup.
        /// </summary>
        public List<string> StrikePriceList1
        {
            get { return lstStrikePrice1; }
            set
            {
                lstStrikePrice1 = value;
                StrikePrice1 = lstStrikePrice1.Count > 0 ? lstStrikePrice1.ElementAt(0) : string.Empty;
                RaisePropertyChanged("StrikePriceList1");
            }
        }

        public string StrikePrice1
        {
            get { return dblStrikePrice1; }
            set
            {
                dblStrikePrice1 = value;
                // Assigning through the property re-enters this setter with the first listed
                // strike, so that strike's lookup and notification also run before this call
                // continues.
                if (StrikePrice1 == null && StrikePriceList1.Count > 0) StrikePrice1 = StrikePriceList1.ElementAt(0);
                // Strike changes fetch scrip details only for instruments whose name starts with
                // "OPT"; for futures the value is just stored.
                if (Instrument1.StartsWith("OPT"))
                {
                    GetScripDetailsForOptions(1);
                }
                RaisePropertyChanged("StrikePrice1");
            }
        }

        public List<string> StrikePriceList2
        {
            get { return lstStrikePrice2; }
            set
            {
                lstStrikePrice2 = value;
                StrikePrice2 = lstStrikePrice2.Count > 0 ? lstStrikePrice2.ElementAt(0) : string.Empty;
                RaisePropertyChanged("StrikePriceList2");
            }
        }

        public string StrikePrice2
        {
            get { return dblStrikePrice2; }
            set
            {
                dblStrikePrice2 = value;
                if (StrikePrice2 == null && StrikePriceList2.Count > 0) StrikePrice2 = StrikePriceList2.ElementAt(0);
                if (Instrument2.StartsWith("OPT"))
                {
                    GetScripDetailsForOptions(2);
                }
                RaisePropertyChanged("StrikePrice2");
            }
        }

        public List<string> StrikePriceList3
        {
            get { return lstStrikePrice3; }
            set
            {
                lstStrikePrice3 = value;
                StrikePrice3 = lstStrikePrice3.Count > 0 ? lstStrikePrice3.ElementAt(0) : string.Empty;
                RaisePropertyChanged("StrikePriceList3");
            }
        }

        public string StrikePrice3
        {
            get { return dblStrikePrice3; }
            set
            {
                dblStrikePrice3 = value;
                if (StrikePrice3 == null && StrikePriceList3.Count > 0) StrikePrice3 = StrikePriceList3.ElementAt(0);
                if (Instrument3.StartsWith("OPT"))
                {
                    GetScripDetailsForOptions(3);
                }
                RaisePropertyChanged("StrikePrice3");
            }
        }

        public List<string> OptionTypeList1
        {
            get { return lstOptionTypes1; }
            set
            {
                lstOptionTypes1 = value;
                // The first option type, or an empty string, is pushed through OptionType1, which
                // always runs the option scrip lookup.
                OptionType1 = lstOptionTypes1.Count > 0 ? lstOptionTypes1[0] : string.Empty;
                RaisePropertyChanged("OptionTypeList1");
            }
        }

        public string OptionType1
        {
            get { return strOptionType1; }
            set
            {
                strOptionType1 = value;
                if (OptionType1 == null && OptionTypeList1.Count > 0) OptionType1 = OptionTypeList1[0];
                // Unlike the strike setter, this calls the option lookup whatever the instrument
                // is, including when the option type is an empty string.
                GetScripDetailsForOptions(1);
                RaisePropertyChanged("OptionType1");
            }
        }

        public List<string> OptionTypeList2
        {
            get { return lstOptionTypes2; }
            set
            {
                lstOptionTypes2 = value;
                // Same cascade as leg 1: selecting the first option type triggers
                // GetScripDetailsForOptions(2).
                OptionType2 = lstOptionTypes2.Count > 0 ? lstOptionTypes2.ElementAt(0) : string.Empty;
                RaisePropertyChanged("OptionTypeList2");
            }
        }

        public string OptionType2
        {
            get { return strOptionType2; }
            set
            {
                strOptionType2 = value;
                if (OptionType2 == null && OptionTypeList2.Count > 0) OptionType2 = OptionTypeList2[0];
                GetScripDetailsForOptions(2);
                RaisePropertyChanged("OptionType2");
            }
        }

        public List<string> OptionTypeList3
        {
            get { return lstOptionTypes3; }
            set
            {
                lstOptionTypes3 = value;
                // Leg 3 follows the same pattern; an empty list yields an empty option type and
                // still runs the lookup.
                OptionType3 = lstOptionTypes3.Count > 0 ? lstOptionTypes3.ElementAt(0) : string.Empty;
                RaisePropertyChanged("OptionTypeList3");
            }
        }

        public string OptionType3
        {
            get { return strOptionType3; }
            set
            {
                strOptionType3 = value;
                if (OptionType3 == null && OptionTypeList3.Count > 0) OptionType3 = OptionTypeList3[0];
                GetScripDetailsForOptions(3);
                RaisePropertyChanged("OptionType3");
            }
        }

        public List<string> ProductTypeList1
        {
            get { return lstProductType1; }
            set
            {
                lstProductType1 = value;


                // The first product type becomes the selection, or an empty string for an empty
                // list; ProductType1 triggers no lookups.
                if (lstProductType1.Count > 0)
                    ProductType1 = lstProductType1[0];
                else
                    ProductType1 = string.Empty;

                RaisePropertyChanged("ProductTypeList1");
            }
        }

        /// <summary>
        /// Product type changes only notify the view; they start no scrip lookup.
        /// </summary>
        public string ProductType1
        {
            get { return strProductType1; }
            set
            {
                strProductType1 = value;
                
                RaisePropertyChanged("ProductType1");
            }
        }

        public List<string> ProductTypeList2
        {
            get { return lstProductType2; }
            set
            {
                lstProductType2 = value;
                if (lstProductType2.Count > 0)
                    ProductType2 = lstProductType2[0];
                else
                    ProductType2 = string.Empty;

                RaisePropertyChanged("ProductTypeList2");
            }
        }

        public string ProductType2
        {
            get { return strProductType2; }
            set
            {
                strProductType2 = value;
                
                RaisePropertyChanged("ProductType2");
            }
        }

        public List<string> ProductTypeList3
        {
            get { return lstProductType3; }
            set
            {
                lstProductType3 = value;
                if (lstProductType3.Count > 0)
                    ProductType3 = lstProductType3[0];
                else
                    ProductType3 = string.Empty;

                RaisePropertyChanged("ProductTypeList3");
            }
        }

        public string ProductType3
        {
            get { return strProductType3; }
            set
            {
                strProductType3 = value;
                
                RaisePropertyChanged("ProductType3");
                
            }
        }

        #region Front Page
        /// <summary>
        /// SecurityDesc, OrderMode1 to OrderMode3 and the other plain setters below raise no
        /// PropertyChanged, so a bound control does not refresh when code changes them.
        /// </summary>
        public string SecurityDesc
        {
            get { return strSecurityDesc; }
            set
            {
                strSecurityDesc = value;
            }
        } 
        
        /// <summary>
        /// DefaultValueAttribute from System.ComponentModel is metadata only; it does not
        /// initialise strOrderMode1.
        /// </summary>
        [DefaultValue("Normal")]
        public string OrderMode1 
        {
            get { return strOrderMode1; }
            set
            {
                strOrderMode1 = value;

                if (OrderPref != null)
                {
                    if (value == "Normal")
                    {
                    }
                }
            }
        }

        [DefaultValue("Normal")]
        public string OrderMode2
        {
            get { return strOrderMode2; }
            set
            {
                strOrderMode2 = value;

                if (OrderPref != null)
                {
                    if (value == "Normal")
                    {
                    }

                }
            }
        }

        [DefaultValue("Normal")]
        public string OrderMode3
        {
            get { return strOrderMode3; }
            set
            {
                strOrderMode3 = value;

                if (OrderPref != null)
                {
                    if (value == "Normal")
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Plain pass-throughs to the selected scrip key and the scrip key list; no notification is
        /// raised.
        /// </summary>
        public ScripKey SelectedScripKey
        {
            get { return objSelectedScripKey; }
            set { objSelectedScripKey = value; }
        }
        public List<ScripKey> lstScriptKey
        {
            get { return lstScripKeys; }
            set { lstScripKeys = value; }
        }

        /// <summary>
        /// As with OrderMode1, DefaultValue(1) does not assign the field; PriceNumerator and the
        /// other ratio fields hold whatever value they are given.
        /// </summary>
        [DefaultValue(1)]
        public int PriceNumerator
        {
            get { return intPriceNumerator; }
            set { intPriceNumerator = value; }
        }

        [DefaultValue(1)]
        public int PriceDenominator
        {
            get { return intPriceDenominator; }
            set { intPriceDenominator = value; }
        }

        [DefaultValue(1)]
        public int GenNumerator
        {
            get { return intGenNumerator; }
            set { intGenNumerator = value; }
        }

        [DefaultValue(1)]
        public int GenDenominator
        {
            get { return intGenDenominator; }
            set { intGenDenominator = value; }
        }

        public decimal LTP
        {
            get { return decLTP; }
            set { decLTP = value; }
        }

        /// <summary>
        /// Notifies the view so that price displays pick up a new format string, such as "F4" for
        /// four decimals.
        /// </summary>
        public string PriceFormatter
        {
            get { return strFormatter; }
            set
            {
                strFormatter = value;
                RaisePropertyChanged("PriceFormatter");
            }
        }

        /// <summary>
        /// MaximumPrice and MinimumPrice notify on change so bound price inputs can update their
        /// allowed range.
        /// </summary>
        public double MaximumPrice
        {
            get { return dblMaxPriceValue; }
            set
            {
                dblMaxPriceValue = value;
                RaisePropertyChanged("MaximumPrice");
            }
        }

        public double MinimumPrice
        {
            get { return dblMinPriceValue; }
            set
            {
                dblMinPriceValue = value;
                RaisePropertyChanged("MinimumPrice");
            }
        }

        public int ClientOrderNumber
        {
            get { return intClientOrderNumber; }
            set
            {
                intClientOrderNumber = value;
            }
        }

        public string GatewayOrderNo
        {
            get { return strGatewayOrderNo; }
            set
            {
                strGatewayOrderNo = value;
            }
        }

        /// <summary>
        /// Returns the same fixed text on every call, whatever the order's state.
        /// </summary>
        public string Error
        {
            get { return "Generic"; }            
        }

        public string OrderTime
        {
            get { return strOrderTime; }
            set
            {
                strOrderTime = value;
            }
        }

        /// <summary>
        /// COL check state; on the modify path the constructor sets it from the request's COL value
        /// and disables the check box.
        /// </summary>
        public bool IsCOLChecked
        {
            get { return bIsCOLChecked; }
            set
            {
                  bIsCOLChecked = value;
                  RaisePropertyChanged("IsCOLChecked");
            }
        }

        public bool IsCOLEnabled
        {
            get { return bIsCOLEnabled; }
            set{
                bIsCOLEnabled = value;
                RaisePropertyChanged("IsCOLEnabled");
               }
        }

        public string COLDisclaimer
        {
            get { return strCOLDisclaimer; }
            set
            {
                strCOLDisclaimer = value;
                RaisePropertyChanged("COLDisclaimer");
            }
        }

        /// <summary>
        /// Holds a Visibility name as text, such as "Collapsed", for direct binding.
        /// </summary>
        public string IsCOLVisible
        {
            get { return bIsCOLVisible; }
            set
            {
                bIsCOLVisible = value;
                RaisePropertyChanged("IsCOLVisible");
            }
        }

        #region WS3

        /// <summary>
        /// The EnDis properties below are bound to the enabled state of the matching controls; each
        /// setter notifies so a lock takes effect immediately.
        /// </summary>
        public bool ExchangeEnDis
        {
                get { return bExchangeEnDis; }
                set{
                    bExchangeEnDis= value;
                    RaisePropertyChanged("ExchangeEnDis");
                  }
         }

        public bool BookTypeEnDis
        {
                get { return bBookTypeEnDis; }
                set{
                    bBookTypeEnDis= value;
                    RaisePropertyChanged("BookTypeEnDis");
                  }
         }

        public bool OrderTypeEnDis
        {
            get { return bOrderTypeEnDis; }
            set
            {
                bOrderTypeEnDis = value;
                RaisePropertyChanged("OrderTypeEnDis");
            }
        }

        public bool ValidityEnDis
        {
            get { return bValidityEnDis; }
            set
            {
                bValidityEnDis = value;
                RaisePropertyChanged("ValidityEnDis");
            }
        }

        public bool BuySell1EnDis
        {
            get { return bBuySell1EnDis; }
            set
            {
                bBuySell1EnDis = value;
                RaisePropertyChanged("BuySell1EnDis");
            }
        }

        public bool BuySell3EnDis
        {
            get { return bBuySell3EnDis; }
            set
            {
                bBuySell3EnDis = value;
                RaisePropertyChanged("BuySell3EnDis");
            }
        }

        public bool BuySell2EnDis
        {
            get { return bBuySell2EnDis; }
            set
            {
                bBuySell2EnDis = value;
                RaisePropertyChanged("BuySell2EnDis");
            }
        }
        
        #endregion

        /// <summary>
        /// Despite the EnDis name this is a string; the modify path sets it to "Collapsed" to hide
        /// the spread symbol selector.
        /// </summary>
        public string SpreadSymbolEnDis
        {
            get { return strSpreadSymbolEnDis; }
            set
            {
                strSpreadSymbolEnDis = value;
                RaisePropertyChanged("SpreadSymbolEnDis");
            }
        }

     
        public bool Inst1EnDis
        {
            get { return bInst1EnDis; }
            set
            {
                bInst1EnDis = value;
                RaisePropertyChanged("Inst1EnDis");
            }
        }

        public bool Inst2EnDis
        {
            get { return bInst2EnDis; }
            set
            {
                bInst2EnDis = value;
                RaisePropertyChanged("Inst2EnDis");
            }
        }
                
        public bool Inst3EnDis
        {
            get { return bInst3EnDis; }
            set
            {
                bInst3EnDis = value;
                RaisePropertyChanged("Inst3EnDis");
            }
        }

        public bool Symbol1EnDis
        {
            get { return bSymbol1EnDis; }
            set
            {
                bSymbol1EnDis = value;
                RaisePropertyChanged("Symbol1EnDis");
            }
        }

        public bool Symbol2EnDis
        {
            get { return bSymbol2EnDis; }
            set
            {
                bSymbol2EnDis = value;
                RaisePropertyChanged("Symbol2EnDis");
            }
        }

        public bool Symbol3EnDis
        {
            get { return bSymbol3EnDis; }
            set
            {
                bSymbol3EnDis = value;
                RaisePropertyChanged("Symbol3EnDis");
            }
        }

        public bool ExpDate1EnDis
        {
            get { return bExpDate1EnDis; }
            set
            {
                bExpDate1EnDis = value;
                RaisePropertyChanged("ExpDate1EnDis");
            }
        }

        public bool ExpDate2EnDis
        {
            get { return bExpDate2EnDis; }
            set
            {
                bExpDate2EnDis = value;
                RaisePropertyChanged("ExpDate2EnDis");
            }
        }

        public bool ExpDate3EnDis
        {
            get { return bExpDate3EnDis; }
            set
            {
                bExpDate3EnDis = value;
                RaisePropertyChanged("ExpDate3EnDis");
            }
        }

        public bool StkPr1EnDis
        {
            get { return bStkPr1EnDis; }
            set
            {
                bStkPr1EnDis = value;
                RaisePropertyChanged("StkPr1EnDis");
            }
        }

        public bool StkPr2EnDis
        {
            get { return bStkPr2EnDis; }
            set
            {
                bStkPr2EnDis = value;
                RaisePropertyChanged("StkPr2EnDis");
            }
        }

        public bool StkPr3EnDis
        {
            get { return bStkPr3EnDis; }
            set
            {
                bStkPr3EnDis = value;
                RaisePropertyChanged("StkPr3EnDis");
            }
        }

        public bool OptType1EnDis
        {
            get { return bOptType1EnDis; }
            set
            {
                bOptType1EnDis = value;
                RaisePropertyChanged("OptType1EnDis");
            }
        }

        public bool OptType2EnDis
        {
            get { return bOptType2EnDis; }
            set
            {
                bOptType2EnDis = value;
                RaisePropertyChanged("OptType2EnDis");
            }
        }

        public bool OptType3EnDis
        {
            get { return bOptType3EnDis; }
            set
            {
                bOptType3EnDis = value;
                RaisePropertyChanged("OptType3EnDis");
            }
        }

        public bool ProductType1EnDis
        {
            get { return bProductType1EnDis; }
            set
            {
                bProductType1EnDis = value;
                RaisePropertyChanged("ProductType1EnDis");
            }
        }

        public bool ProductType2EnDis
        {
            get { return bProductType2EnDis; }
            set
            {
                bProductType2EnDis = value;
                RaisePropertyChanged("ProductType2EnDis");
            }
        }

        public bool ProductType3EnDis
        {
            get { return bProductType3EnDis; }
            set
            {
                bProductType3EnDis = value;
                RaisePropertyChanged("ProductType3EnDis");
            }
        }

        public bool Qty1EnDis
        {
            get { return bQty1EnDis; }
            set
            {
                bQty1EnDis = value;
                RaisePropertyChanged("Qty1EnDis");
            }
        }

        public bool Qty2EnDis
        {
            get { return bQty2EnDis; }
            set
            {
                bQty2EnDis = value;
                RaisePropertyChanged("Qty2EnDis");
            }
        }

        public bool Qty3EnDis
        {
            get { return bQty3EnDis; }
            set
            {
                bQty3EnDis = value;
                RaisePropertyChanged("Qty3EnDis");
            }
        }

        public bool Price1EnDis
        {
            get { return bPrice1EnDis; }
            set
            {
                bPrice1EnDis = value;
                RaisePropertyChanged("Price1EnDis");
            }
        }

        public bool Price2EnDis
        {
            get { return bPrice2EnDis; }
            set
            {
                bPrice2EnDis = value;
                RaisePropertyChanged("Price2EnDis");
            }
        }

        public bool Price3EnDis
        {
            get { return bPrice3EnDis; }
            set
            {
                bPrice3EnDis = value;
                RaisePropertyChanged("Price3EnDis");
            }
        }

        /// <summary>
        /// Spread prices are copied from the request only for Spread orders; they raise no
        /// PropertyChanged.
        /// </summary>
        public double SpreadPrice1
        {
            get { return dblSpreadPrice1; }
            set { dblSpreadPrice1 = value; }
        }

        public double SpreadPrice2
        {
            get { return dblSpreadPrice2; }
            set { dblSpreadPrice2 = value; }
        }

        /// <summary>
        /// Set to true only on the modify path, from the IsModify argument.
        /// </summary>
        public bool ModifyFlag
        {
            get { return bModifyFlag; }
            set
            {
                bModifyFlag = value;
            }
        }
        
        #endregion        
        
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the view model for a new order (IsModify false) or for modifying an existing one.
        /// objOE is read only on the modify path, and strExchange is applied only if the user may
        /// trade on it.
        /// </summary>
        public MultiLegOrder(string strSymbol, string strOrderSide, double dblPrice, bool IsModify, MultiLegOERequest objOE, string strExchange)
        {
            strHidBuySell = strOrderSide;
            strHidSymbol = strSymbol;
            dblHidPrice = dblPrice;
            // The leg dictionary and the instrument, validity, order type and book type masters
            // are filled before any property is set, because the setters below read those lists
            // and values.
            InitializeLegDict();
            FillInstrumentTypes();
            FillValidityMaster();
            FillOrderTypeMaster();
            FillBookType();

            ExchangeList = User.AllowedExchangeList;

            // An exchange outside User.AllowedExchangeList is ignored, leaving Exchange at its
            // existing value.
            if (ExchangeList.Contains(strExchange)) this.Exchange = strExchange;

            if (!IsModify)
            {
                // For MCX non-spread orders, leg 1 takes the opposite side to the incoming order:
                // "BUY" becomes "SELL" and anything else becomes "BUY". OrderType here is whatever
                // the masters and the Exchange setter left.
                if (this.Exchange == "MCX" && OrderType!="Spread")
                {
                    if (strOrderSide == "BUY")
                        BuySell1 = "SELL";
                    else BuySell1 = "BUY";
                }
                if (strSymbol.Length > 0)
                {
                    // The incoming symbol preselects a spread symbol, and its price becomes
                    // Price1, only when it matches one of NSESpreadSymbolDict's values.
                    if (NSESpreadSymbolDict.Count > 0)
                    {
                        if (NSESpreadSymbolDict.ContainsValue(strSymbol))
                        {
                            NSESpreadSymbol = strSymbol;
                            Price1 = dblPrice;
                        }
                    }
                }
                // For a Spread order, a "BUY" request makes leg 1 a "SELL". Any other side leaves
                // BuySell1 as it was.
                if(OrderType == "Spread")
                {
                    if(strOrderSide == "BUY")
                        BuySell1 = "SELL";
                }
            }
            else
            {
               // Order-level values are restored before the legs so that the ExpiryDate2 setter's
               // spread exemption and segment lookup see the saved Exchange and OrderType.
               Exchange=objOE.Exchange;
               ClientOrderNumber=objOE.ClientOrderNumber;
               BookType=objOE.BookType;
               OrderType=objOE.OrderType;

               // Within each leg, the instrument and symbol are set before expiry, strike and
               // option type, because those setters read them to choose and run lookups.
               BuySell1=objOE.BuySell1;
               Instrument1=objOE.Instrument1;
               Symbol1=objOE.Symbol1;
               ExpiryDate1=objOE.ExpiryDate1;
               StrikePrice1=objOE.StrikePrice1;
               OptionType1=objOE.OptionType1;
               Quantity1=objOE.Quantity1;
               Price1=objOE.Price1;
               ProductType1=objOE.ProductType1;
               ExOrdNo1=objOE.ExOrdNo1;

               TokenNo1 = objOE.TokenNo1;
               MarketLot1= objOE.MarketLot1;
               PriceTick1= objOE.PriceTick1;
               DecimalLocator1 = objOE.DecimalLocator1;
               IncrementLot1 = objOE.IncrementLot1;
               // The stored tick is divided by that leg's decimal locator, and the quotient is
               // converted to double for the price increment.
               IncrementPriceTick1 = Convert.ToDouble(objOE.IncrementPriceTick1 / objOE.DecimalLocator1);

               // The saved segment IDs are written after the leg's cascading setters, so they
               // replace any values those setters derived.
               MarketSegID1 = objOE.MarketSegID1;
               MapMktSegID1 = objOE.MapMktSegID1;

                BuySell2 = objOE.BuySell2;
                Instrument2 = objOE.Instrument2;
                Symbol2 = objOE.Symbol2;
                // This assignment can run a futures lookup or fill the strike list for leg 2.
                // StrikePrice2 and OptionType2 then each start the option lookup with the saved
                // values.
                ExpiryDate2 = objOE.ExpiryDate2;
                StrikePrice2 = objOE.StrikePrice2;
                OptionType2 = objOE.OptionType2;
                Quantity2 = objOE.Quantity2;
                Price2 = objOE.Price2;
                ProductType2 = objOE.ProductType2;
                ExOrdNo2 = objOE.ExOrdNo2;

                TokenNo2 = objOE.TokenNo2;
                MarketLot2 = objOE.MarketLot2;
                PriceTick2 = objOE.PriceTick2;
                DecimalLocator2 = objOE.DecimalLocator2;
               GatewayOrderNo = objOE.GatewayOrderNo;
               OrderTime = objOE.OrderTime;
                IncrementLot2 = objOE.IncrementLot2;
                IncrementPriceTick2 = Convert.ToDouble(objOE.IncrementPriceTick2 / objOE.DecimalLocator2);
                // This overwrites any segment ID that the ExpiryDate2 setter computed a few lines
                // earlier.
                MarketSegID2 = objOE.MarketSegID2;
                MapMktSegID2 = objOE.MapMktSegID2;
                // Spread prices are restored only when the saved order type is "Spread".
                if (OrderType == "Spread")
                {
                    SpreadPrice1 = objOE.SpreadPrice1;
                    SpreadPrice2 = objOE.SpreadPrice2;
                }

                ModifyFlag = IsModify;

                // In modify mode the order-level fields are locked and the spread symbol selector
                // is hidden.
                ExchangeEnDis  = false;
                BookTypeEnDis  = false;
                OrderTypeEnDis  = false;
                ValidityEnDis  = false;

                SpreadSymbolEnDis  = "Collapsed";

                // Leg 1's identifying fields are locked, while its quantity, price and product
                // type stay editable.
                Inst1EnDis  = false;
                Symbol1EnDis  = false;
                ExpDate1EnDis = false;
                StkPr1EnDis = false;
                OptType1EnDis = false;

                // Leg 2 also has its side and quantity locked. Leg 3's flags and the product types
                // are not changed here.
                BuySell2EnDis  = false;
                BuySell1EnDis  = false;
                Inst2EnDis  = false;
                Symbol2EnDis  = false;
                ExpDate2EnDis = false;
                StkPr2EnDis = false;
                OptType2EnDis = false;
                Qty2EnDis   = false;
              

                // COL is disabled in both branches. It is shown checked only when the request says
                // "ON".
                if (objOE.COL == "ON")
                {
                    IsCOLChecked = true;
                    IsCOLEnabled = false;
                }
                else
                {
                    IsCOLEnabled = false;
                }

            // For a modified Spread order, leg 2's price is locked as well.
            if (OrderType == "Spread")
                Price2EnDis = false;
            }
            
        }
        #endregion
    }
}
