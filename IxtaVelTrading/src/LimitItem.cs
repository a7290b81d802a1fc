/*
 * Holds one row of limit figures as a bindable object: an instrument type, a periodicity given
 * both as an id and as text, and several deposit and utilization amounts. Each setter compares the
 * new value with its backing field and only on a difference stores it and then passes the
 * property's own name to the inherited RaisePropertyChanged. No property reads or depends on
 * another, so they can be set in any order.
 */
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class LimitItem : BaseViewModel
    {
        #region Private variables and Public Properties

        private long _PeriodicityID;

        /// <summary>
        /// Assigning the id it already holds leaves the field as is and raises nothing; the field
        /// is written before the name is passed on, so anything reacting to that call reads the new
        /// value.
        /// </summary>
        public long PeriodicityID
        {
            get { return _PeriodicityID; }
            set
            {
                if(value != _PeriodicityID)
                {
                    _PeriodicityID = value;
                    RaisePropertyChanged("PeriodicityID");
                }
            }
        }

        private string _InstrumentType;

        /// <summary>
        /// String != compares contents ordinally, so an equal string from another source, or null
        /// over null, raises nothing, while a change of case alone counts as a difference.
        /// </summary>
        public string InstrumentType
        {
            get { return _InstrumentType; }
            set
            {
                if(value != _InstrumentType)
                {
                    _InstrumentType = value;
                    RaisePropertyChanged("InstrumentType");
                }
            }
        }

        private string _Periodicity;

        public string Periodicity
        {
            get { return _Periodicity; }
            set
            {
                if(value != _Periodicity)
                {
                    _Periodicity = value;
                    RaisePropertyChanged("Periodicity");
                }
            }
        }

        private double _Deposit;

        /// <summary>
        /// For the double amounts, != follows IEEE rules: 0.0 and -0.0 count as equal and raise
        /// nothing, while NaN never equals itself, so assigning NaN raises the call on every set
        /// even when the field already holds NaN.
        /// </summary>
        public double Deposit
        {
            get { return _Deposit; }
            set
            {
                if(value != _Deposit)
                {
                    _Deposit = value;
                    RaisePropertyChanged("Deposit");
                }
            }
        }

        private double _SecurityCollateralDeposit;

        public double SecurityCollateralDeposit
        {
            get { return _SecurityCollateralDeposit; }
            set
            {
                if(value != _SecurityCollateralDeposit)
                {
                    _SecurityCollateralDeposit = value;
                    RaisePropertyChanged("SecurityCollateralDeposit");
                }
            }
        }

        private double _CreditForSaleDeposit;

        public double CreditForSaleDeposit
        {
            get { return _CreditForSaleDeposit; }
            set
            {
                if(value != _CreditForSaleDeposit)
                {
                    _CreditForSaleDeposit = value;
                    RaisePropertyChanged("CreditForSaleDeposit");
                }
            }
        }


        private double _AdhocDeposit;

        public double AdhocDeposit
        {
            get { return _AdhocDeposit; }
            set
            {
                if(value != _AdhocDeposit)
                {
                    _AdhocDeposit = value;
                    RaisePropertyChanged("AdhocDeposit");
                }
            }
        }

        private double _VirtualUtilization;

        public double VirtualUtilization
        {
            get { return _VirtualUtilization; }
            set
            {
                if(value != _VirtualUtilization)
                {
                    _VirtualUtilization = value;
                    RaisePropertyChanged("VirtualUtilization");
                }
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Every field starts at its default, null for the strings and zero for the numbers, so
        /// assigning 0 to a fresh item's Deposit matches the field and raises nothing.
        /// </summary>
        public LimitItem() { }
        #endregion
    }
}
