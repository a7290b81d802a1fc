/*
 * Holds display strings for one derivative watch row: open-interest high, low and percentage, fair
 * value, previous close and value, each raising a change notification when set. The three
 * open-interest setters trim their input and turn a zero reading into an empty string so it shows
 * blank. The other three store their value as given.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class DervWatchData : BaseViewModel
    {
        private string strPercOI;
        private string strHighOI;
        private string strLowOI;
        private string decFairValue;
        private string strPrevClosePrc;
        private string strValue;

        //Properties
        public string HighOpenInt
        {
            get
            {
                return strHighOI;
            }
            set
            {
                // Calls Trim on the incoming value, so assigning null throws here instead of
                // storing it.
                strHighOI = value.Trim();
                // Only the exact text "0" is blanked; "0.00" or "00" are kept as they are.
                if (strHighOI == "0")
                    strHighOI = string.Empty;
                RaisePropertyChanged("HighOpenInt");
            }
        }
        public string LowOpenInt
        {
            get
            {
                return strLowOI;
            }
            set
            {
                strLowOI = value.Trim();
                if (strLowOI == "0")
                    strLowOI = string.Empty;
                RaisePropertyChanged("LowOpenInt");
            }
        }
        public string PercOpenInt
        {
            get
            {
                return strPercOI;
            }
            set
            {
                strPercOI = value.Trim();
                // Only "0.00" is blanked; "0" or "0.0" stay visible.
                if (strPercOI == "0.00")
                    strPercOI = string.Empty;
                RaisePropertyChanged("PercOpenInt");
            }
        }
        public string FairValue
        {
            get
            {
                return decFairValue;
            }
            set
            {
                // Stored untrimmed and unchanged, unlike the open-interest fields.
                decFairValue = value;
                RaisePropertyChanged("FairValue");
            }
        }
        public string PrevClose
        {
            get
            {
                return strPrevClosePrc;
            }
            set
            {
                strPrevClosePrc = value;
                RaisePropertyChanged("PrevClose");
            }
        }
        public string Value
        {
            get
            {
                return strValue;
            }
            set
            {
                strValue = value;
                RaisePropertyChanged("Value");
            }
        }
   
    }
}
