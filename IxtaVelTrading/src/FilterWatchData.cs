/*
 * Carries one filter condition row for a bindable view, built on BaseViewModel's
 * RaisePropertyChanged. The enable flags and the price, target price and re-occurrence values
 * notify on every set, with no equality check. The identifier, text, format, range and operator
 * properties and the public int fields are plain storage, so changing them in code raises no
 * notification. Selecting a row also switches its price input on or off.
 */
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class FilterWatchData : BaseViewModel
    {
        // This property associates the row with a checkbox value (UI).
        private bool bIsSelected = false;
        /// <summary>
        /// These flags start false and only IsEnabled starts true, so a new row is enabled but not
        /// selected, with every input switched off.
        /// </summary>
        private bool bIsPriceEnabled = false;
        private bool bIsBetweenValuesEnabled = false;
        private bool bIsTextEnabled = false;
        private bool bIsEnabled = true;

        private double dSrcPrice = 0;
        private double dTargetPrice = 0;
        private int bReOccuranceFlag = 0;
        /// <summary>
        /// These are public fields, not properties, so assignments bypass notification; each starts
        /// at zero and keeps whatever int the caller stores.
        /// </summary>
        public int ConditionProperty1 = 0;
        public int ConditionProperty2 = 0;
        public int QueryInputs = 0;
        public int AppendOperator = 0;

        public int QueryStampId;

        #region "FilterSheet field properties"

        private string _id = string.Empty;
        public string ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        private string _groupId = string.Empty;
        public string GroupId
        {
            get { return this._groupId; }
            set { this._groupId = value; }
        }

        private string _itemHeader = string.Empty;
        public string ItemHeader
        {
            get { return this._itemHeader; }
            set { this._itemHeader = value; }
        }

        public bool IsSelected
        {
            get { return bIsSelected; }
            
            // Assigning through the IsPriceEnabled property mirrors the selection onto the price
            // input. That setter already notifies, so IsPriceEnabled is announced twice before
            // IsSelected.
            set
            {
                bIsSelected = value;
                IsPriceEnabled = bIsSelected;
                RaisePropertyChanged("IsPriceEnabled");
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsPriceEnabled
        {
            get { return bIsPriceEnabled; }
            
            set
            {
                bIsPriceEnabled = value;
                RaisePropertyChanged("IsPriceEnabled");
            }
        }

        public bool IsBetweenValuesEnabled
        {
            get { return bIsBetweenValuesEnabled; }

            set
            {
                bIsBetweenValuesEnabled = value;
                RaisePropertyChanged("IsBetweenValuesEnabled");
            }
        }

        public bool IsTextEnabled
        {
            get { return bIsTextEnabled; }

            set
            {
                bIsTextEnabled = value;
                RaisePropertyChanged("IsTextEnabled");
            }
        }

        public bool IsEnabled
        {
            get { return bIsEnabled; }

            set
            {
                bIsEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// SrcPrice and Price share the field dSrcPrice and both announce "Price", so a view bound
        /// to Price follows writes made through either name; nothing announces "SrcPrice".
        /// </summary>
        public double SrcPrice
        {
            get { return dSrcPrice; }

            set
            {
                dSrcPrice = value;
                RaisePropertyChanged("Price");
            }
        }

        public double Price
        {
            get { return dSrcPrice; }

            set
            {
                dSrcPrice = value;
                RaisePropertyChanged("Price");
            }
        }

        public double TargetPrice
        {
            get { return dTargetPrice; }

            set
            {
                dTargetPrice = value;
                RaisePropertyChanged("TargetPrice");
            }
        }

        /// <summary>
        /// Holds an int that starts at zero and notifies on each write, even when the value is
        /// unchanged.
        /// </summary>
        public int ReOccuranceFlag
        {
            get { return bReOccuranceFlag; }

            set
            {
                bReOccuranceFlag = value;
                RaisePropertyChanged("ReOccuranceFlag");
            }
        }

        private string _condition = string.Empty;

        public string Condition
        {
            get { return this._condition; }
            set { this._condition = value; }
        }

        private string _remarks = string.Empty;
        public string Remarks
        {
            get { return this._remarks; }
            set { this._remarks = value; }
        }

        /// <summary>
        /// Stored without raising a change notification, unlike the enable flags above.
        /// </summary>
        private bool _isPriceDisplayed = false;
        public bool IsPriceDisplayed
        {
            get { return this._isPriceDisplayed; }
            set
            {
                this._isPriceDisplayed = value;
            }
        }

        private string _format = string.Empty;
        public string strFormat
        {
            get { return this._format; }
            set { this._format = value; }
        }

        /// <summary>
        /// The float literal 0.0F widens to exactly 0 as a double. Nothing here checks that
        /// MinimumPrice stays at or below MaximumPrice.
        /// </summary>
        private double _minimumPrice = 0.0F;
        public double MinimumPrice
        {
            get { return this._minimumPrice; }
            set { this._minimumPrice = value; }
        }

        private double _maximumPrice = 0.0F;
        public double MaximumPrice
        {
            get { return this._maximumPrice; }
            set { this._maximumPrice = value; }
        }

        /// <summary>
        /// An int with no range check; any value is stored as given.
        /// </summary>
        private int _operator = 0;
        public int Operator
        {
            get { return this._operator; }
            set { this._operator = value; }
        }

        #endregion
    }
}
