/*
 * Carries one recommendation row for binding: a side label, subtype text and id, description,
 * report link, entry time, several price and percentage strings, an order count and a buy/sell
 * number. Almost every setter stores the value and raises a change notification named after the
 * property, so a bound view refreshes on each assignment. Parent points back to the RecoHistory
 * that groups the row, and neither Parent nor RecoID notifies. Prices are kept as text with no
 * parsing or checking.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class RecoData : BaseViewModel
    {
        /// <summary>
        /// Text fields start as empty strings, so bindings and string operations see "" rather than
        /// null until a value arrives.
        /// </summary>
        private string sLongShort = string.Empty;     
        private string sSubType = string.Empty;
        private string sFormattedDescription = string.Empty;
        private string sReportURL = string.Empty;
        private string sEnteredPrice = string.Empty;
        private string sSLPrice = string.Empty;       
        private string sSQPrice = string.Empty;
        private string sSQPerc = string.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue until EnteredTime is assigned.
        /// </summary>
        private DateTime dtEnteredTime;
        private int nSubTypeID = 0;
        private int nOrderCount = 0;
        /// <summary>
        /// The number is stored as given; no check limits it to particular values.
        /// </summary>
        private int nBuySell = 0;
        /// <summary>
        /// Back-reference to the owning history; it is not set by this class and stays null until a
        /// caller assigns it.
        /// </summary>
        private RecoHistory oRecoHistParent;
        private string _sRecoID;
       
        /// <summary>
        /// Plain property with no change notification, so changing the parent does not refresh
        /// bindings.
        /// </summary>
        public RecoHistory Parent
        {
            get { return oRecoHistParent; }
            set { oRecoHistParent = value; }
        }
        public string LongShort
        {
            get
            {
                return sLongShort;
            }
            set
            {
                sLongShort = value;
                // The string passed here must match the property name exactly, or bound views will
                // not refresh.
                RaisePropertyChanged("LongShort");
            }
        }       
        public string SubType
        {
            get
            {
                return sSubType;
            }
            set
            {
                sSubType = value;
                RaisePropertyChanged("SubType");
            }
        }
        public int SubTypeID
        {
            get
            {
                return nSubTypeID;
            }
            set
            {
                nSubTypeID = value;
                RaisePropertyChanged("SubTypeID");
            }
        }
        public string FormattedDescription
        {
            get
            {
                return sFormattedDescription;
            }
            set
            {
                sFormattedDescription = value;
                RaisePropertyChanged("FormattedDescription");
            }
        }
        public DateTime EnteredTime
        {
            get
            {
                return dtEnteredTime;
            }
            set
            {
                dtEnteredTime = value;
                RaisePropertyChanged("EnteredTime");
            }
        }
        public string ReportURL
        {
            get
            {
                return sReportURL;
            }
            set
            {
                sReportURL = value;
                RaisePropertyChanged("ReportURL");
            }
        }
        public string EnteredPrice
        {
            get
            {
                return sEnteredPrice;
            }
            set
            {
                sEnteredPrice = value;
                RaisePropertyChanged("EnteredPrice");
            }
        }
        public string SLPrice
        {
            get
            {
                return sSLPrice;
            }
            set
            {
                sSLPrice = value;
                RaisePropertyChanged("SLPrice");
            }
        }
        public string SQPrice
        {
            get
            {
                return sSQPrice;
            }
            set
            {
                sSQPrice = value;
                RaisePropertyChanged("SQPrice");
            }
        }
        public string SQPercentage
        {
            get
            {
                return sSQPerc;
            }
            set
            {
                sSQPerc = value;
                RaisePropertyChanged("SQPercentage");
            }
        }
        public int OrderCount
        {
            get
            {
                return nOrderCount;
            }
            set
            {
                nOrderCount = value;
                RaisePropertyChanged("OrderCount");
            }
        }
        public int BuySell
        {
            get
            {
                return nBuySell;
            }
            set
            {
                nBuySell = value;
                RaisePropertyChanged("BuySell");
            }
        }
        /// <summary>
        /// Unlike the other text fields, this one starts as null, and setting it raises no change
        /// notification.
        /// </summary>
        public string RecoID
        {
            get
            {
                return _sRecoID;
            }
            set
            {
                _sRecoID = value;
            }
        }
       
    }
}
