/*
 * Carries one quote snapshot for an instrument, keyed by Scrip, as a plain object of
 * auto-properties with no change notification and no logic beyond its constructor. Prices and
 * changes use decimal, most quantities int, and several figures travel as text. Fields are read
 * and written directly, so callers fill and read whichever ones they need in any order.
 */
using SLD;

namespace IxtaVel.Trading
{
    public class MultiTouchLineResponse
    {
        #region Constructor
        /// <summary>
        /// Only the three OpenInt-suffixed text fields start as empty strings; every other string
        /// property, such as LUT, LTT, OpenInt, DPR, NetChangeInRs, DynamicDPRIndicator and TER,
        /// stays null until set, and each numeric one starts at zero.
        /// </summary>
        public MultiTouchLineResponse()
        {
            PercOpenInt = string.Empty;
            HighOpenInt = string.Empty;
            LowOpenInt = string.Empty;

        }

        #endregion
        #region Public Properties
        public ScripKey Scrip
        {
            get;
            set;
        }
        public string LUT
        {
            get;
            set;
        }
        public decimal LTP
        {
            get;
            set;
        }
        public decimal PercNetChange
        {
            get;
            set;
        }
        public int LTQ
        {
            get;
            set;
        }
        public string LTT
        {
            get;
            set;
        }
        public int BuyQty
        {
            get;
            set;
        }
        public decimal BuyPrice
        {
            get;
            set;
        }
        public int SellQty
        {
            get;
            set;
        }
        public decimal SellPrice
        {
            get;
            set;
        }
        public decimal ClosePrice
        {
            get;
            set;
        }
        public decimal OpenPrice
        {
            get;
            set;
        }
        public decimal HighPrice
        {
            get;
            set;
        }
        public decimal LowPrice
        {
            get;
            set;
        }
        public string OpenInt
        {
            get;
            set;
        }
        public int Volume
        {
            get;
            set;
        }
        public decimal ATP
        {
            get;
            set;
        }
        /// <summary>
        /// TotalBuyQty is a double while TotalSellQty is an int, so code that adds the two gets a
        /// double, for example 10.0 plus 5 gives 15.0.
        /// </summary>
        public double TotalBuyQty
        {
            get;
            set;
        }
        public int TotalSellQty
        {
            get;
            set;
        }
        public decimal LifeTimeHigh
        {
            get;
            set;
        }
        public decimal LifeTimeLow
        {
            get;
            set;
        }
        public string DPR
        {
            get;
            set;
        }
        public string NetChangeInRs
        {
            get;
            set;
        }
        /// <summary>
        /// DecimalLocator is only stored here; nothing in this class applies it to the decimal
        /// prices, which keep whatever values were assigned.
        /// </summary>
        public int DecimalLocator
        {
            get;
            set;
        }
        public string HighOpenInt
        {
            get;
            set;
        }
        public string LowOpenInt
        {
            get;
            set;
        }

        public string PercOpenInt
        {
            get;
            set;
        }
        public string DynamicDPRIndicator
        {
            get;
            set;
        }
        public decimal DynamicDPRValue
        {
            get;
            set;
        }

        public string TER { get; set; }

        #endregion
    }
}
