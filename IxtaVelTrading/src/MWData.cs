/*
 * Holds the live quote values of one scrip and turns each incoming number into what bindings
 * display. ScripDetail must be assigned first, because the price setters read its Spread and
 * PriceFormat to decide whether to blank a value and how to format it. Setting BuyPrice, SellPrice
 * or LTP also records the value in a bounded history list, whose length comes from the user's
 * SparkLineValue preference, and sets a trend marker. Quantity setters set trends only. LTT and
 * LUT are cut down to their time part, and GetHistory hands out the price histories by property
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class MWData : BaseViewModel
    {
        /// <summary>
        /// Overwritten from the preference at the start of every AddHistory call.
        /// </summary>
        private int intHistorySize = 5;
        /// <summary>
        /// Alert starts at -1 and News and Reco start at "0" until callers set them.
        /// </summary>
        private int intAlert = -1;

        /// <summary>
        /// Text copies of the numeric prices are written by the numeric setters below. Empty text
        /// stands for a blanked price.
        /// </summary>
        private string bPrice;
        public string BPrice
        {
            get { return bPrice; }
            set { bPrice = value; RaisePropertyChanged("BPrice"); }
        }

        private string sPrice;
        public string SPrice
        {
            get { return sPrice; }
            set { sPrice = value; RaisePropertyChanged("SPrice"); }
        }

        private string cPrice;
        public string CPrice
        {
            get { return cPrice; }
            set { cPrice = value; RaisePropertyChanged("CPrice"); }
        }

        private string oPrice;
        public string OPrice
        {
            get { return oPrice; }
            set { oPrice = value; RaisePropertyChanged("OPrice"); }
        }

        private string miniLTP;
        public string MiniLTP
        {
            get { return miniLTP; }
            set { miniLTP = value; RaisePropertyChanged("MiniLTP"); }
        }

        private string hPrice;
        public string HPrice
        {
            get { return hPrice; }
            set { hPrice = value; RaisePropertyChanged("HPrice"); }
        }

        private string lPrice;
        public string LPrice
        {
            get { return lPrice; }
            set { lPrice = value; RaisePropertyChanged("LPrice"); }
        }

        /// <summary>
        /// Computed from ScripDetail on every read. Nothing raises a change for it, so bindings see
        /// a new value only when they read it again.
        /// </summary>
        public string MappedScripDesc
        {
            get { return getScripDesc(); }
        }

        private OptionsChainData _optionsChaindata;

        public OptionsChainData OCData
        {
            get { return _optionsChaindata; }
            set { _optionsChaindata = value; RaisePropertyChanged("OCData"); }
        }

        private string strNews = "0";
        private string strReco = "0";

        private PivotPointData objPPWData;
        public PivotPointData PPWData
        {
            get { return objPPWData; }
            set { objPPWData = value; RaisePropertyChanged("PPWData"); }

        }



        /// <summary>
        /// Setting it raises no change notification. It must be non-null before any price setter
        /// runs, since those setters read Spread and PriceFormat from it.
        /// </summary>
        private Scrip objScrip;
        public Scrip ScripDetail
        {
            get { return objScrip; }
            set { objScrip = value; }
        }

        private decimal decBuyPrc;
        public decimal BuyPrice
        {
            get { return decBuyPrc; }
            set
            {
                // A zero or negative price with Spread "0" empties the history instead of being
                // recorded. With any other Spread, zero and negative values are recorded like any
                // price.
                if (value <= 0 && ScripDetail.Spread == "0")
                    lstBuyPrcHistory.Clear();
                else
                    AddHistory(lstBuyPrcHistory, value);

                decimal decOld = decBuyPrc;
                decBuyPrc = value;
                RaisePropertyChanged("BuyPrice");

                // Trend compares with the value before this set, and a previous 0 counts as no
                // move. So 0 then 100 gives "=", 101 then gives "+", and 99 then gives "-".
                if (decBuyPrc == decOld || decOld == 0)
                    BuyPriceTrend = "=";
                else if (decBuyPrc > decOld)
                    BuyPriceTrend = "+";
                else if (decBuyPrc < decOld)
                    BuyPriceTrend = "-";

                // Zero or negative with Spread "0" shows blank text. The exception is MktSegId 33,
                // where exactly -0.01 (since -0.01 × 100 = -1) is shown as a formatted zero.
                if (BuyPrice <= 0 && ScripDetail.Spread == "0")
                {
                    if (ScripDetail.ScripDet.MktSegId == 33 && BuyPrice * 100 == -1)
                        BPrice = 0.ToString(ScripDetail.PriceFormat);
                    else
                        BPrice = string.Empty;
                }
                else
                {
                    BPrice = BuyPrice.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private string strTrndBuyPrc;
        public string BuyPriceTrend
        {
            get { return strTrndBuyPrc; }
            set 
            {
                // Repeating the same marker doubles it, so repeats alternate: "+", then "++", then
                // "+" again, because "+" no longer equals the stored "++". A notification is
                // raised on every set.
                if (strTrndBuyPrc == value)
                    strTrndBuyPrc = value + value;
                else
                    strTrndBuyPrc = value;

                RaisePropertyChanged("BuyPriceTrend"); 
            }
        }

        private decimal decSellPrc;
        public decimal SellPrice
        {
            get { return decSellPrc; }
            set
            {
              
                // Same steps as BuyPrice, except that a blanked value always shows empty SPrice,
                // with no segment exception.
                if (value <= 0 && ScripDetail.Spread == "0")
                    lstSellPrcHistory.Clear();
                else
                    AddHistory(lstSellPrcHistory, value);

                decimal decOld = decSellPrc;
                decSellPrc = value;
                RaisePropertyChanged("SellPrice");

                if (decSellPrc == decOld || decOld == 0)
                    SellPriceTrend = "=";
                else if (decSellPrc > decOld)
                    SellPriceTrend = "+";
                else if (decSellPrc < decOld)
                    SellPriceTrend = "-";

                if (SellPrice <= 0 && ScripDetail.Spread == "0")
                {
                    SPrice = string.Empty;
                }
                else
                {
                    SPrice = SellPrice.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private string strTrndSellPrc;
        public string SellPriceTrend
        {
            get { return strTrndSellPrc; }
            set 
            {
                // Same alternation of single and doubled markers as BuyPriceTrend.
                if (strTrndSellPrc == value)
                    strTrndSellPrc = value + value;
                else
                    strTrndSellPrc = value;

                RaisePropertyChanged("SellPriceTrend"); 
            }
        }

        private decimal decLTP;
        public decimal LTP
        {
            get { return decLTP; }
            set
            {
                
                // Follows BuyPrice's steps but writes its text to MiniLTP. Zero or negative with
                // Spread "0" clears lstLTPHistory and shows blank.
                if (value <= 0 && ScripDetail.Spread == "0")
                    lstLTPHistory.Clear();
                else
                    AddHistory(lstLTPHistory, value);


                decimal decOld = decLTP;
                decLTP = value;
                RaisePropertyChanged("LTP");

                if (decLTP == decOld || decOld == 0)
                    LTPTrend = "=";
                else if (decLTP > decOld)
                    LTPTrend = "+";
                else if (decLTP < decOld)
                    LTPTrend = "-";

                if (LTP <= 0 && ScripDetail.Spread == "0")
                {
                    MiniLTP = string.Empty;
                }
                else
                {
                    MiniLTP = LTP.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private string strTrndLTP;
        public string LTPTrend
        {
            get { return strTrndLTP; }
            set 
            {
                if (strTrndLTP == value)
                    strTrndLTP = value + value;
                else
                    strTrndLTP = value;

                RaisePropertyChanged("LTPTrend"); 
            }
        }

        private int intBuyQty;
        public int BuyQty
        {
            get { return intBuyQty; }
            set
            {
                // Quantities keep no history and no text copy; only the trend is computed, and a
                // previous 0 again gives "=". For example, 0 then 50 gives "=", and 40 after that
                // gives "-".
                int intOld = intBuyQty;

                intBuyQty = value;
                RaisePropertyChanged("BuyQty");

                if (intBuyQty == intOld || intOld == 0)
                    BuyQtyTrend = "=";
                else if (intBuyQty > intOld)
                    BuyQtyTrend = "+";
                else if (intBuyQty < intOld)
                    BuyQtyTrend = "-";
            }
        }

        private string strTrndBuyQty;
        public string BuyQtyTrend
        {
            get { return strTrndBuyQty; }
            set 
            {
                if (strTrndBuyQty == value)
                    strTrndBuyQty = value + value;
                else
                    strTrndBuyQty = value;

                RaisePropertyChanged("BuyQtyTrend"); 
            }
        }

        private int intSellQty;
        public int SellQty
        {
            get { return intSellQty; }
            set
            {
                // Same trend rules as BuyQty.
                int intOld = intSellQty;

                intSellQty = value;
                RaisePropertyChanged("SellQty");

                if (intSellQty == intOld || intOld == 0)
                    SellQtyTrend = "=";
                else if (intSellQty > intOld)
                    SellQtyTrend = "+";
                else if (intSellQty < intOld)
                    SellQtyTrend = "-";
            }
        }

        private string strTrndSellQty;
        public string SellQtyTrend
        {
            get { return strTrndSellQty; }
            set 
            {
                if (strTrndSellQty == value)
                    strTrndSellQty = value + value;
                else
                    strTrndSellQty = value;

                RaisePropertyChanged("SellQtyTrend"); 
            }
        }

        private int intLTQ;
        public int LTQ
        {
            get { return intLTQ; }
            set
            {
                // Same trend rules as BuyQty.
                int intOld = intLTQ;

                intLTQ = value;
                RaisePropertyChanged("LTQ");

                if (intLTQ == intOld || intOld == 0)
                    LTQTrend = "=";
                else if (intLTQ > intOld)
                    LTQTrend = "+";
                else if (intLTQ < intOld)
                    LTQTrend = "-";
            }
        }

        private string strTrndLTQ;
        public string LTQTrend
        {
            get { return strTrndLTQ; }
            set 
            {
                if (strTrndLTQ == value)
                    strTrndLTQ = value + value;
                else
                    strTrndLTQ = value;

                RaisePropertyChanged("LTQTrend"); 
            }
        }

        private int intVolume;
        public int Volume
        {
            get { return intVolume; }
            set
            {
                intVolume = value;
                RaisePropertyChanged("Volume");
            }
        }

        private string strLTT;
        public string LTT
        {
            get { return strLTT; }
            set
            {
                strLTT = value;

                // The raw value is stored and then replaced by its time part, so LTT never holds
                // the full date-time string.
                strLTT = GetTimePart(strLTT);
                RaisePropertyChanged("LTT");
            }
        }

        private string strLUT;
        public string LUT
        {
            get { return strLUT; }
            set
            {
                strLUT = value;

                // Reduced to its time part the same way as LTT.
                strLUT = GetTimePart(strLUT);
                RaisePropertyChanged("LUT");
            }
        }

        private decimal decOpenPrc;
        public decimal OpenPrice
        {
            get { return decOpenPrc; }
            set
            {
                decOpenPrc = value;
                RaisePropertyChanged("OpenPrice");

                // Open, high and low follow the same blank-or-format rule as the prices: zero or
                // negative with Spread "0" gives empty text.
                if (OpenPrice <= 0 && ScripDetail.Spread == "0")
                {
                    OPrice = string.Empty;
                }
                else
                {
                    OPrice = OpenPrice.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private decimal decHighPrc;
        public decimal HighPrice
        {
            get { return decHighPrc; }
            set
            {
                decHighPrc = value;
                RaisePropertyChanged("HighPrice");

                if (HighPrice <= 0 && ScripDetail.Spread == "0")
                {
                    HPrice = string.Empty;
                }
                else
                {
                    HPrice = HighPrice.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private decimal decLowPrc;
        public decimal LowPrice
        {
            get { return decLowPrc; }
            set
            {
                decLowPrc = value;
                RaisePropertyChanged("LowPrice");

                if (LowPrice <= 0 && ScripDetail.Spread == "0")
                {
                    LPrice = string.Empty;
                }
                else
                {
                    LPrice = LowPrice.ToString(ScripDetail.PriceFormat);
                }
            }
        }

        private decimal decClosePrc;
        public decimal ClosePrice
        {
            get { return decClosePrc; }
            set
            {
                decClosePrc = value;
                RaisePropertyChanged("ClosePrice");
                // Unlike the other prices, close is formatted whatever its sign or Spread, so a 0
                // close shows as a formatted zero rather than blank.
                CPrice = ClosePrice.ToString(ScripDetail.PriceFormat);
            }
        }

        private long strOI;
        public Int64 OpenInt
        {
            get { return strOI; }
            set
            {
                strOI = value;
                RaisePropertyChanged("OpenInt");
            }
        }

        private decimal strPercNetChg;
        public decimal PercNetChange
        {
            get { return strPercNetChg; }
            set
            {
                strPercNetChg = value;
                RaisePropertyChanged("PercNetChange");
            }
        }

        private decimal decATPPrc;
        public decimal ATP
        {
            get { return decATPPrc; }
            set
            {
                decATPPrc = value;
                RaisePropertyChanged("ATP");
            }
        }

        private double intTotBuyQty;
        public double TotalBuyQty
        {
            get { return intTotBuyQty; }
            set
            {
                intTotBuyQty = value;
                RaisePropertyChanged("TotalBuyQty");
            }
        }

        private int intTotSellQty;
        public int TotalSellQty
        {
            get { return intTotSellQty; }
            set
            {
                intTotSellQty = value;
                RaisePropertyChanged("TotalSellQty");
            }
        }

        private string strDPR;
        public string DPR
        {
            get { return strDPR; }
            set
            {
                strDPR = value;
                RaisePropertyChanged("DPR");
            }
        }

        private string strNetChgInRs;
        public string NetChangeInRs
        {
            get { return strNetChgInRs; }
            set
            {
                strNetChgInRs = value;
                RaisePropertyChanged("NetChangeInRs");
            }
        }

        public int Alert
        {
            get { return intAlert; }
            set
            {
                intAlert = value;
                RaisePropertyChanged("Alert");
            }
        }

        public string News
        {
            get { return strNews; }
            set
            {
                strNews = value;
                RaisePropertyChanged("News");
            }
        }

        public string Reco
        {
            get { return strReco; }
            set
            {
                strReco = value;
                RaisePropertyChanged("Reco");
            }
        }

        /// <summary>
        /// Histories for BuyPrice, SellPrice and LTP are filled only by their setters through
        /// AddHistory and read out through GetHistory.
        /// </summary>
        private List<decimal> lstBuyPrcHistory = new List<decimal>();

        private List<decimal> lstSellPrcHistory = new List<decimal>();

        private List<decimal> lstLTPHistory = new List<decimal>();

        /// <summary>
        /// Plain value with no change notification and no time-part reduction, unlike LUT.
        /// </summary>
        private string strOldLUT;
        public string OldLUT
        {
            get { return strOldLUT; }
            set { strOldLUT = value; }
        }

        /// <summary>
        /// Returns the field list itself, not a copy, so a caller's reference keeps seeing later
        /// updates. A name other than the three handled ones gives null.
        /// </summary>
        public List<decimal> GetHistory(string strPropName)
        {
            switch (strPropName)
            {
                case "SellPrice":
                    return lstSellPrcHistory;

                case "BuyPrice":
                    return lstBuyPrcHistory;

                case "LTP":
                    return lstLTPHistory;
            }

            return null;
        }

        #region AddHistory

        private void AddHistory(List<decimal> list, decimal value)
        {
            // The preference is parsed on each call, so a changed setting takes effect on the next
            // price. The string "0" means no limit, and values are simply appended.
            intHistorySize = Convert.ToInt32(UserTradingPreferences.MWPreference.SparkLineValue);
            if (UserTradingPreferences.MWPreference.SparkLineValue == "0")
            {
                list.Add(value);
            }
            else
            {
                // Drops the oldest entries until there is room for one more; for example, size 5
                // with 5 entries removes one.
                while (!(list.Count < intHistorySize))
                {
                    list.RemoveAt(0);
                }

                // An empty list, whether new or cleared by a setter, is padded with size minus one
                // zeros so the first value lands last. Size 5 gives [0,0,0,0,v]; size 1 gives just
                // [v].
                if (list.Count == 0)
                {
                    int a = intHistorySize - 1;
                    while (list.Count < a)
                    {
                        list.Add(0);
                    }
                }

                // Fills up to the size with the new value. After trimming or padding this usually
                // adds one entry, but if the size grew from 3 to 5, a list of 3 gets the value
                // twice to reach 5.
                while (list.Count < intHistorySize)
                {
                    list.Add(value);
                }
            } 
        }
        #endregion //AddHistory

        #region GetTimePart

        /// <summary>
        /// Takes the second space-separated part as six time digits and inserts colons, so "x
        /// 093015" becomes "09:30:15". Blank input and a time of "00:00:00" both give empty text.
        /// </summary>
        private string GetTimePart(string strDatetime)
        {
            string strTime = string.Empty;

            if (strDatetime.Trim() != "")
            {
                string[] strDT = strDatetime.Split(' ');
                strTime = strDT[1].Insert(2, ":").Insert(5, ":");
                if (strTime == "00:00:00")
                    strTime = string.Empty;
            }
            return strTime;
        }

        #endregion //GetTimePart

        public string getScripDesc()
        {
            return TradingMethods.ConvertToMappedSegmentMobile(this.ScripDetail);
        }


        private DervWatchData _dervWatchData;

        public DervWatchData DervWatchData
        {
            get { return _dervWatchData; }
            set { _dervWatchData = value; }
        }

        private string _PageSource;

        public string PageSource
        {
            get { return _PageSource; }
            set { _PageSource = value; }
        }

        private bool _isselected;

        public bool IsSelected
        {
            get
            {
                return _isselected;
            }
            set
            {
                _isselected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// This setter and those below raise a notification only when the value actually changes,
        /// unlike the price and quantity setters above, which raise on every set.
        /// </summary>
        private double _Value = 0;

        public double Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }


        #region New Implementation

        private decimal _PerOI = 0;

        public decimal PerOI
        {
            get { return _PerOI; }
            set
            {
                if (_PerOI != value)
                {
                    _PerOI = value;
                    RaisePropertyChanged("PerOI");
                }
            }
        }

        private decimal _TickValue = 0;

        public decimal TickValue
        {
            get { return _TickValue; }
            set
            {
                if (_TickValue != value)
                {
                    _TickValue = value;
                    RaisePropertyChanged("TickValue");
                }
            }
        }

        private decimal _FairValue = 0;

        public decimal FairValue
        {
            get { return _FairValue; }
            set
            {
                if (_FairValue != value)
                {
                    _FairValue = value;
                    RaisePropertyChanged("FairValue");
                }
            }
        }

        private decimal _LTPYield = 0;

        public decimal LTPYield
        {
            get { return _LTPYield; }
            set
            {
                if (_LTPYield != value)
                {
                    _LTPYield = value;
                    RaisePropertyChanged("LTPYield");
                }
            }
        }

        private decimal _BorrowYield = 0;

        public decimal BorrowYield
        {
            get { return _BorrowYield; }
            set
            {
                if (_BorrowYield != value)
                {
                    _BorrowYield = value;
                    RaisePropertyChanged("BorrowYield");
                }
            }
        }

        private decimal _LendYield = 0;

        public decimal LendYield
        {
            get { return _LendYield; }
            set
            {
                if (_LendYield != value)
                {
                    _LendYield = value;
                    RaisePropertyChanged("LendYield");
                }
            }
        }

        private decimal _LifeTimeHigh = 0;

        public decimal LifeTimeHigh
        {
            get { return _LifeTimeHigh; }
            set
            {
                if (_LifeTimeHigh != value)
                {
                    _LifeTimeHigh = value;
                    RaisePropertyChanged("LifeTimeHigh");
                }
            }
        }

        private string strTER;
        public string TER
        {
            get { return strTER; }
            set
            {
                strTER = value;
                RaisePropertyChanged("TER");
            }
        }
        #endregion
    }
}
