/*
 * Holds one scrip's market snapshot as display strings, plus a list of B5Data rows, for a view
 * model. Price setters pass the incoming text through TradingMethods.GetPreciseValue using the
 * scrip's market segment and DecimalLocator, so Scrip and DecimalLocator must be assigned before
 * any price property. Quantity, volume, percentage and DPR values are stored exactly as given. The
 * LTT and LUT setters rewrite a space-separated date and time into a time-first form.
 */
using System;
using System.Collections.Generic;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class BestFiveResponse :BaseViewModel
    {
        string strScripDesc;
        Scrip objScrip;
        string strLTP;
        string strPercNetChg;
        string strClosePrc;
        string strOpenPrc;
        string strLowPrc;
        string strHighPrc;
        string strLTQ;
        string strLUT;
        string strLTT;
        string strVolume;
        string strTotBuyQty;
        string strTotSellQty;
        string strATPPrc;
        string decYrLowPrc;
        string decYrHighPrc;
        string strDPR;
        List<B5Data> lstB5Data;
        int intDecimalLocator;
        /// <summary>
        /// Stays false until a caller sets IsSpread.
        /// </summary>
        bool bIsSpread = false;
        string strTER;
        public Scrip Scrip
        {
            get { return objScrip; }
            set { objScrip = value; }
        }

        public bool IsSpread
        {
            get { return bIsSpread; }
            set { bIsSpread = value; }
        }
        public string LTP
        {
            get { return strLTP; }
            // The value is formatted once, at assignment, so changing DecimalLocator afterwards
            // does not reformat a price that is already stored.
            set { strLTP = GetPreciseValue(value); }
        }

        public string LTQ
        {
            get { return strLTQ; }
            set { strLTQ = value; }
        }

        public string Volume
        {
            get { return strVolume; }
            set { strVolume = value; }
        }

        public string LTT
        {
            get { return strLTT; }
            // Keeps only the reformatted text, never the raw input; for example "D 093015" is
            // stored as "09:30:15 D".
            set { strLTT = value;
            strLTT = GetDateTimePart(strLTT);
            }
        }

        public string LUT
        {
            get { return strLUT; }
            set { strLUT = value;
            strLUT = GetDateTimePart(strLUT);             
            }
        }

        public string DPR
        {
            get { return strDPR; }
            set { strDPR = value; }

        }

        public string OpenPrice
        {
            get { return strOpenPrc; }
            set { strOpenPrc = GetPreciseValue(value); }
        }

        public string HighPrice
        {
            get { return strHighPrc; }
            set { strHighPrc = GetPreciseValue(value); }
        }
        
        public string LowPrice
        {
            get { return strLowPrc; }
            set { strLowPrc = GetPreciseValue(value); }
        }

        public string YearHighPrice
        {
            get { return decYrHighPrc; }
            set { decYrHighPrc = GetPreciseValue(value); }
        }

        public string YearLowPrice
        {
            get { return decYrLowPrc; }
            set { decYrLowPrc = GetPreciseValue(value); }
        }
        
        public string ClosePrice
        {
            get { return strClosePrc; }
            set { strClosePrc = GetPreciseValue(value); }
        }

        public string PercNetChange
        {
            get { return strPercNetChg; }
            set { strPercNetChg = value; }
        }

        public string ATP
        {
            get { return strATPPrc; }
            set { strATPPrc = GetPreciseValue(value); }
        }

        public string TotalBuyQty
        {
            get { return strTotBuyQty; }
            set { strTotBuyQty = value; }
        }

        public string TotalSellQty
        {
            get { return strTotSellQty; }
            set { strTotSellQty = value; }
        }

        /// <summary>
        /// No copy is made, so later changes to the assigned list also change this response's depth
        /// data.
        /// </summary>
        public List<B5Data> BestFiveData
        {
            get { return lstB5Data; }
            set { lstB5Data = value; }
        }

        public int DecimalLocator
        {
            get { return intDecimalLocator; }
            set { intDecimalLocator = value; }
        }

        public string ScripDescription
        {
            get { return strScripDesc; }
            set { strScripDesc = value; }
        }

        public string TER
        {
            get { return strTER; }
            set { strTER = value; }
        }

        /// <summary>
        /// Expects a date, a single space, then a six-digit time with no separators. Blank input,
        /// or a time part that is blank or numerically zero, yields a single space rather than an
        /// empty string.
        /// </summary>
        private string GetDateTimePart(string strDatetime)
        {
            string strOldDate = string.Empty;
            string strOldTime = string.Empty;
            if (strDatetime.Trim() != "")
            {
                string[] strDateTimeArray = strDatetime.Split(' ');
                // The zero test treats a time such as "000000" as having no time, so both the date
                // and the time are dropped.
                if (strDateTimeArray[1].Trim() != string.Empty && Convert.ToDouble(strDateTimeArray[1]) > 0)
                {
                    strOldDate = strDateTimeArray[0];
                    // The second insert is at 5 because the first colon has already shifted the
                    // text: "093015" becomes "09:3015", then "09:30:15".
                    strOldTime = strDateTimeArray[1].Insert(2, ":").Insert(5, ":");
                }
            }
            return strOldTime + " " + strOldDate;
        }

        private string GetPreciseValue(string strOrgValue)
        {
            // Reads Scrip.ScripDet.MktSegId on every call, so assigning any price property while
            // Scrip is null raises a NullReferenceException.
            return TradingMethods.GetPreciseValue(strOrgValue, Scrip.ScripDet.MktSegId, DecimalLocator);
        }
    }
}
