/*
 * Holds one item's order and contract details as a bindable object: exchange, order type, scrip
 * name, quantity, price, product, margin amount, instrument, series, expiry, strike and option
 * type. Each of these twelve properties compares the new value with its backing field and only on
 * a difference stores it and then passes its own name to the inherited RaisePropertyChanged.
 * SelectedScrip alone is a bare wrapper around a field that raises nothing, so listeners hear
 * about changes to the other twelve but not to it.
 */
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class VirtualPortfolioItem : BaseViewModel
    {
        #region Private variables and Public Properties

        private string _Exchange;

        public string Exchange
        {
            get { return _Exchange; }
            set
            {
                // Comparing before assigning keeps repeated assignments of the same text silent;
                // string != is ordinal, so "abc" replacing "ABC" counts as a change and raises the
                // call.
                if (value != _Exchange)
                {
                    _Exchange = value;
                    RaisePropertyChanged("Exchange");
                }
            }
        }

        private string _OrderType;

        public string OrderType
        {
            get { return _OrderType; }
            set
            {
                if (value != _OrderType)
                {
                    _OrderType = value;
                    RaisePropertyChanged("OrderType");
                }
            }
        }

        private string _ScripName;

        public string ScripName
        {
            get { return _ScripName; }
            set
            {
                if (value != _ScripName)
                {
                    _ScripName = value;
                    RaisePropertyChanged("ScripName");
                }
            }
        }

        private double _Quantity;

        /// <summary>
        /// Quantity is a double, so a fractional amount such as 2.5 is stored as given; no rounding
        /// or range check happens on set, and a negative value is accepted too.
        /// </summary>
        public double Quantity
        {
            get { return _Quantity; }
            set
            {
                if (value != _Quantity)
                {
                    _Quantity = value;
                    RaisePropertyChanged("Quantity");
                }
            }
        }

        private double _Price;

        public double Price
        {
            get { return _Price; }
            set
            {
                if (value != _Price)
                {
                    _Price = value;
                    RaisePropertyChanged("Price");
                }
            }
        }

        private string _Product;

        public string Product
        {
            get { return _Product; }
            set
            {
                if (value != _Product)
                {
                    _Product = value;
                    RaisePropertyChanged("Product");
                }
            }
        }

        private double _MarginAmount;

        public double MarginAmount
        {
            get { return _MarginAmount; }
            set
            {
                if (value != _MarginAmount)
                {
                    _MarginAmount = value;
                    RaisePropertyChanged("MarginAmount");
                }
            }
        }

        private string _InstrumentName;

        public string InstrumentName
        {
            get { return _InstrumentName; }
            set
            {
                if (value != _InstrumentName)
                {
                    _InstrumentName = value;
                    RaisePropertyChanged("InstrumentName");
                }
            }
        }

        private string _Series;

        public string Series
        {
            get { return _Series; }
            set
            {
                if (value != _Series)
                {
                    _Series = value;
                    RaisePropertyChanged("Series");
                }
            }
        }

        /// <summary>
        /// ExpiryDate is kept as text, so no date parsing or format check happens on set, and two
        /// spellings of the same date count as different values and raise the call.
        /// </summary>
        private string _ExpiryDate;

        public string ExpiryDate
        {
            get { return _ExpiryDate; }
            set
            {
                if (value != _ExpiryDate)
                {
                    _ExpiryDate = value;
                    RaisePropertyChanged("ExpiryDate");
                }
            }
        }

        private string _StrikePrice;

        /// <summary>
        /// StrikePrice is text as well, so "100" replacing "100.0" is a change here even though
        /// both read as the same number.
        /// </summary>
        public string StrikePrice
        {
            get { return _StrikePrice; }
            set
            {
                if (value != _StrikePrice)
                {
                    _StrikePrice = value;
                    RaisePropertyChanged("StrikePrice");
                }
            }
        }

        private string _OptType;

        public string OptType
        {
            get { return _OptType; }
            set
            {
                if (value != _OptType)
                {
                    _OptType = value;
                    RaisePropertyChanged("OptType");
                }
            }
        }

        private Scrip scrip;
        /// <summary>
        /// Setting this replaces the reference with no equality check and no call to
        /// RaisePropertyChanged, so listeners of those calls are not told when the scrip changes.
        /// </summary>
        public Scrip SelectedScrip
        {
            get { return scrip; }
            set { scrip = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// All strings start null, Quantity, Price and MarginAmount start at zero, and
        /// SelectedScrip stays null until assigned.
        /// </summary>
        public VirtualPortfolioItem() { }
        #endregion
    }
}
