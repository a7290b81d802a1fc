/*
 * Holds one selectable event-scanner entry for data binding: identity and header text, a selection
 * flag tied to whether its price can be edited, an enabled flag, a price, a recurrence flag and
 * condition fields. Only IsSelected, IsPriceEnabled, IsEnabled, Price and ReOccuranceFlag raise
 * change notifications through BaseViewModel. The other properties store their value and raise
 * nothing when changed.
 */
namespace IxtaVel.Trading
{
    /// <summary>
    /// EventScannerData
    /// </summary>
    public class EventScannerData : IxtaVel.Common.BaseViewModel
    {
        #region Private Variable
        /// <summary>
        /// bIsPriceEnabled follows bIsSelected through the IsSelected setter. bIsEnabled starts
        /// true, so a new entry is enabled until something sets it otherwise.
        /// </summary>
        private bool bIsSelected, bIsPriceEnabled;
        private bool bIsEnabled = true;
        private double dPrice;
        #endregion
        #region Public properties
        #region sID
        /// <summary>
        /// Gets or sets the sID property.
        /// 
        /// </summary>
        private string _ID;
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
            }
        }
        #endregion

        #region sGroupId
        /// <summary>
        /// Gets or sets the sGroupId property.
        /// 
        /// </summary>
        private string _GroupId;
        public string GroupId
        {
            get { return _GroupId; }
            set
            {
                _GroupId = value;
            }
        }
        #endregion

        #region sItemHeader
        /// <summary>
        /// Gets or sets the sItemHeader property.
        /// 
        /// </summary>
        private string _ItemHeader;
        public string ItemHeader
        {
            get { return _ItemHeader; }
            set
            {
                _ItemHeader = value;
            }
        }
        #endregion

        #region bIsSelected
        /// <summary>
        /// Gets or sets the bIsSelected property.
        /// 
        /// </summary>
        public bool IsSelected
        {
            get { return bIsSelected; }
            // Selecting copies the new value into IsPriceEnabled, so deselecting also disables
            // price entry. Setting IsPriceEnabled directly afterwards can make the two flags
            // differ.
            set
            {
                bIsSelected = value;
                IsPriceEnabled = bIsSelected;
                RaisePropertyChanged("IsPriceEnabled");
                RaisePropertyChanged("IsSelected");
            }
        }
        #endregion

        #region bIsPriceEnabled
        /// <summary>
        /// Gets or sets the bIsPriceEnabled property.
        /// 
        /// </summary>
        public bool IsPriceEnabled
        {
            get { return bIsPriceEnabled; }
            set
            {
                bIsPriceEnabled = value;
                RaisePropertyChanged("IsPriceEnabled");
            }
        }
        #endregion

        #region IsEnabled
        /// <summary>
        /// Gets or sets the bIsEnabled property.
        /// 
        /// </summary>
        public bool IsEnabled
        {
            get { return bIsEnabled; }
            set
            {
                bIsEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        #endregion

        #region dPrice
        /// <summary>
        /// Gets or sets the dPrice property.
        /// 
        /// </summary>
        public double Price
        {
            get { return dPrice; }
            set
            {
                dPrice = value;
                RaisePropertyChanged("Price");
            }
        }
        #endregion

        /// <summary>
        /// Raises a change notification, unlike the Condition, Remarks and parameter properties
        /// below.
        /// </summary>
        private int bReOccuranceFlag;
        public int ReOccuranceFlag
        {
            get { return bReOccuranceFlag; }
            set
            {
                bReOccuranceFlag = value;
                RaisePropertyChanged("ReOccuranceFlag");
            }
        }

        /// <summary>
        /// Condition and Remarks are free text stored as given, with no notification when they
        /// change.
        /// </summary>
        private string _Condition;
        public string Condition
        {
            get { return _Condition; }
            set
            {
                _Condition = value;
            }
        }

        private string _Remarks;
        public string Remarks
        {
            get { return _Remarks; }
            set
            {
                _Remarks = value;
            }
        }

        private bool _IsPriceDisplayed;
        public bool IsPriceDisplayed
        {
            get { return _IsPriceDisplayed; }
            set
            {
                _IsPriceDisplayed = value;
            }
        }

        /// <summary>
        /// Param1, Param2 and Operator are plain ints with no range checks and no change
        /// notification.
        /// </summary>
        private int _Param1;
        private int _Param2;
        private int _Operator;

        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; }
        }
        public int Param2
        {
            get { return _Param2; }
            set { _Param2 = value; }
        }
        public int Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }
        #endregion


    }
}
