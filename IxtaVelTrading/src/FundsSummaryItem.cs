using System;
using System.ComponentModel;
using System.Windows.Media;
using System.ComponentModel.DataAnnotations;

namespace IxtaVel.Trading
{
    /// <summary>
    /// One grid row. Every setter stores the value and then notifies, and VirtualUtilization also
    /// drives NetAvailable.
    /// </summary>
    public class FundsSummaryItem : INotifyPropertyChanged
    {
        
        #region Declerations

        /// <summary>
        /// Hidden from the generated grid and used only to identify the row.
        /// </summary>
        private long _PeriodicityID;
        private string _PeriodicityName;
        private string _Exchange;
        private string _ProductType;
        private double _AvailableLimit;
        private double _UtilizedLimit;
        private double _VirtualUtilization;
        private double _NetAvailable;
        private SolidColorBrush _CurrentSegmentBackColor;
        #endregion
        #region Properties
        /// <summary>
        /// Sets or gets the intances's periodicity ID.
        /// </summary>
        /// <remarks>
        /// The ID specifies the instance ID of the product's periodicity. For example, Denma598 is the periodicity ID of the instance Denma in series 598. The values are non-editable and are not visible to the user.
        /// </remarks>
        [Display(AutoGenerateField = false)]
        public long PeriodicityID
        {
            get
            {
                return this._PeriodicityID;
            }
            set
            {
                // Notification is raised only on a real change, which keeps bound grids from
                // refreshing needlessly.
                if (value != this._PeriodicityID)
                {
                    this._PeriodicityID = value;
                    this.RaisePropertyChanged("PeriodicityID");
                }
            }
        }

        /// <summary>
        /// Sets or gets the periodicity's name.
        /// </summary>
        /// <remarks>
        /// The name specifies the instance name of the product's periodicity. For example, Denma is the periodicity name of the instance Denma in series 598. The values are non-editable and are visible to the user.
        /// </remarks>
        [Display(Name = "Periodicity Name", Order = 1)]
        public string PeriodicityName
        {
            get
            {
                return this._PeriodicityName;
            }
            set
            {
                // String inequality compares content, so assigning an equal string held in a
                // different instance raises nothing. Null and empty count as different values.
                if (value != this._PeriodicityName)
                {
                    this._PeriodicityName = value;
                    this.RaisePropertyChanged("PeriodicityName");
                }
            }
        }

        /// <summary>
        /// Sets or gets the periodicity's Exchange.
        /// </summary>
        /// <remarks>
        /// The exchange specifies the exchange of the product's periodicity. For example, US Equities.
        /// </remarks>
        [Display(Order = 2)]
        public string Exchange
        {
            get
            {
                return this._Exchange;
            }
            set
            {
                if (value != this._Exchange)
                {
                    this._Exchange = value;
                    this.RaisePropertyChanged("Exchange");
                }
            }
        }

        /// <summary>
        /// Sets or gets the periodicity's transaction type.
        /// </summary>
        /// <remarks>
        /// The transaction type specifies the segment's transaction type. For example, for the segment Equity Spot, 'Spot' is the transaction type. The values are non-editable and are visible to the user.
        /// </remarks>
        [Display(Name = "Product Type", Order = 3)]
        public string ProductType
        {
            get
            {
                return this._ProductType;
            }
            set
            {
                if (value != this._ProductType)
                {
                    this._ProductType = value;
                    this.RaisePropertyChanged("ProductType");
                }
            }
        }
              
        /// <summary>
        /// Sets or gets the periodicity's available limits.
        /// </summary>
        /// <remarks>
        /// The available limits specifies the intances's available trading marging.
        /// </remarks>
        [Display(Name = "Available Limit", Order = 4)]
        public double AvailableLimit
        {
            get
            {
                return this._AvailableLimit;
            }
            set
            {
                // Doubles are compared exactly, so any tiny difference raises a notification. NaN
                // never equals itself, so assigning NaN notifies on every set.
                if (value == this._AvailableLimit)
                {
                    return;
                }
                this._AvailableLimit = value;
                this.RaisePropertyChanged("AvailableLimit");
            }
        }

        /// <summary>
        /// Sets or gets the periodicity's utilized limits.
        /// </summary>
        /// <remarks>
        /// The utilized limits specifies the intance's utilized trading margin.
        /// </remarks>
        [Display(Name = "Utilized Limit", Order = 5)]
        public double UtilizedLimit
        {
            get
            {
                return this._UtilizedLimit;
            }
            set
            {
                if (value == this._UtilizedLimit)
                {
                    return;
                }
                this._UtilizedLimit = value;
                this.RaisePropertyChanged("UtilizedLimit");
            }
        }

        /// <summary>
        /// Sets or gets the periodicity's virtual limits.
        /// </summary>
        /// <remarks>
        /// The virtual limits specifies the intances's virtual limits, which is the value entered by the user, acting as a guardrail.
        /// </remarks>
        [Display(Name = "Virtual Utilization", Order = 6)]
        public double VirtualUtilization
        {
            get
            {
                return this._VirtualUtilization;
            }
            set
            {
                if (value == this._VirtualUtilization)
                {
                    return;
                }
                this._VirtualUtilization = value;
                // NetAvailable is recalculated and announced before VirtualUtilization is
                // announced. A handler reacting to VirtualUtilization therefore already sees the
                // new net figure. The recalculation runs only when the virtual value actually
                // changes.
                UpdateNetAvailable();
                this.RaisePropertyChanged("VirtualUtilization");
            }
        }

        /// <summary>
        /// This is the base that NetAvailable is derived from. It raises no change notification,
        /// and setting it does not recalculate NetAvailable. The new base takes effect only the
        /// next time VirtualUtilization changes.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public double NetAvailableLimit { get; set;}
        

        /// <summary>
        /// Updates the net availlable to acurrate value based on changes 
        /// </summary>
        private void UpdateNetAvailable() {
            // Net available is the hidden base limit minus the virtual figure. For example, a
            // NetAvailableLimit of 1000 with a VirtualUtilization of 250 gives 750. A negative
            // result is stored as it is, because nothing clamps it.
            this.NetAvailable = (NetAvailableLimit - VirtualUtilization);
        }

        /// <summary>
        /// Sets or gets the periodicity's Net Available.
        /// </summary>
        /// <remarks>
        /// The Net Available specifies the intances's net available limit minus the virtual utilization.
        /// </remarks>
        [Display(Name = "Net Available", Order = 7)]
        public double NetAvailable
        {
            get
            {
                return this._NetAvailable;
            }
            set
            {
                // A value written here directly is replaced by the derived figure the next time
                // VirtualUtilization changes.
                if (value == this._NetAvailable)
                {
                    return;
                }
                this._NetAvailable = value;
                this.RaisePropertyChanged("NetAvailable");
            }
        }
        #endregion
        #region INotifyPropertyChanged Member

        /// <summary>
        /// This event is fired whenever a property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// On each property changed this is called to update the bound controls
        /// </summary>
        /// <param name="propertyName">propertyname to update</param>
        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so the check prevents a
            // NullReferenceException when no control is bound.
            if (this.PropertyChanged != null)
            {
                // The sender is always this item and the name matches the property, so bound
                // controls refresh only that column.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region Colors
        /// <summary>
        /// Sets or gets the current segment background color.
        /// </summary>
        /// <remarks>
        /// The current segment background indicates the BackColor property of the segment name cell region of the grid. 
        /// <para></para>
        /// The row of the current segment of the grid, that is, the current row of the grid will be shaded with this BackColor.
        /// </remarks>
        [Display(AutoGenerateField = false)]
        public SolidColorBrush CurrentSegmentBackColor
        {
            get
            {
                return this._CurrentSegmentBackColor;
            }
            set
            {
                // Brushes are compared by reference. A new brush with the same colour still counts
                // as a change and repaints the row.
                if (value != this._CurrentSegmentBackColor)
                {
                    this._CurrentSegmentBackColor = value;
                    this.RaisePropertyChanged("CurrentSegmentBackColor");
                }
            }
        }
        #endregion
    }
}
