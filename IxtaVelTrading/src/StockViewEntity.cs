/*
 * Holds one row of a stock holdings grid as display text, plus the links that make nested rows
 * into an expandable tree. Quantities and values are stored as strings, and only the ShortSellQty
 * setter parses them to move receivable quantity from free to blocked. A row's parent is set
 * through ParentStockViewEntity and its children through SubStockViewEntity. IsVisible and Level
 * walk up the parent chain, while expand notifications walk down the child list, so both links
 * must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace IxtaVel.Trading
{
    public class StockViewEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields start as empty text rather than null. Convert.ToInt64 throws
        /// FormatException on empty text, so any of these read in arithmetic must first be given
        /// digits.
        /// </summary>
        private string shortSellQty = string.Empty;
        private string totalAvail = string.Empty;
        private string totalBlock = string.Empty;
        private string totalValue = string.Empty;
        private string totalFree = string.Empty;
        private string creditForSale = string.Empty;
        private string poolSARHolding = string.Empty;
        private bool _isExpanded = false;


        public string ScripName { get; set; }
        [Display(AutoGenerateField = false)]
        public string Series { get; set; }
        [Display(AutoGenerateField = false)]
        public string Token { get; set; }
        [Display(AutoGenerateField = false)]
        public string Exchange { get; set; }
        [Display(AutoGenerateField = false)]
        public string MarketSegmentID { get; set; }
        public string ShortSellQty
        {
            get
            {
                return shortSellQty;
            }
            set
            {
                shortSellQty = value;
                // Receivable quantity not yet blocked. RecvAvail and RecvBlock are auto-properties
                // that start null, and Convert.ToInt64 turns null into 0. Example: RecvAvail 100
                // and RecvBlock 30 give 70.
                Int64 shortSellCalc = Convert.ToInt64(RecvAvail) - Convert.ToInt64(RecvBlock);

                // Only a positive quantity moves stock; zero or a negative number just stores the
                // text. Non-numeric text throws after the field is already assigned.
                if (Convert.ToInt64(shortSellQty) > 0)
                {
                    // calc + RecvBlock equals RecvAvail, so all receivable quantity ends up
                    // blocked (100 in the example).
                    RecvBlock = (Convert.ToInt64(shortSellCalc) + Convert.ToInt64(RecvBlock)).ToString();
                    // Totals still at 0 are left alone. Example: TotalFree 500 becomes 430 and
                    // TotalBlock 200 becomes 270. Empty TotalFree or TotalBlock throws here.
                    if (Convert.ToInt64(TotalFree) != 0)
                        TotalFree = (Convert.ToInt64(TotalFree) - Convert.ToInt64(shortSellCalc)).ToString();
                    if (Convert.ToInt64(TotalBlock) != 0)
                        TotalBlock = (Convert.ToInt64(shortSellCalc) + Convert.ToInt64(TotalBlock)).ToString();
                    // Nothing receivable is left free, so its free quantity and the values are
                    // reset to zero text.
                    RecvFree = "0";
                    RecvValue = "0.00";
                    TotalValue = "0.00";

                }
            }
        }
        public string TotalAvail
        {
            get
            {
                return totalAvail;
            }
            set
            {
                totalAvail = value;
            }
        }
        public string TotalBlock
        {
            get
            {
                return totalBlock;
            }
            set
            {
                totalBlock = value;
            }
        }
        public string TotalValue
        {
            get
            {
                return totalValue;
            }
            set
            {
                totalValue = value;
            }
        }
        public string TotalFree
        {
            get
            {
                return totalFree;
            }
            set
            {
                totalFree = value;
            }
        }
        public string CreditForSale
        {
            get
            {
                return creditForSale;
            }
            set
            {
                creditForSale = value;
            }
        }

        [Display(Name = "Pool + SAR Holding")]
        public string PoolSARHolding
        {
            get
            {
                return poolSARHolding;
            }
            set
            {
                poolSARHolding = value;
            }
        }
        public string TodayBlock { get; set; }
        public string TodayFree { get; set; }
        public string TodayValue { get; set; }
        public string TodayAvail { get; set; }
        [Display(Name = "DPCollateralQuantity")]
        public string DPCollateralQty { get; set; }
        public string CollateralPrice { get; set; }
        [Display(Name = "DPCollateralHaircut%")]
        public string DPCollateralHairCutPerc { get; set; }
        [Display(Name = "DP Security Collteral")]
        public string DPSecurityCollateral { get; set; }
        [Display(AutoGenerateField = false)]
        public string nSellOfPOOL { get; set; }
        [Display(AutoGenerateField = false)]
        public string nSellOfToday { get; set; }
        [Display(AutoGenerateField = false)]
        public string nSellOfReceivables { get; set; }
        [Display(AutoGenerateField = false)]
        public string nSellOfDemat { get; set; }
        [Display(AutoGenerateField = false)]
        public string PooledDP { get; set; }
        [Display(AutoGenerateField = false)]
        public string DPPooled { get; set; }
        [Display(AutoGenerateField = false)]
        public string DPPOOLFree { get; set; }

        /// <summary>
        /// Child rows of this row. Each child's ParentStockViewEntity must point back here for
        /// IsVisible and Level to reflect nesting.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public List<StockViewEntity> SubStockViewEntity { get; set; }
        public string ClosePrc { get; set; }
        public string LTP { get; set; }
        public string DPAvail { get; set; }
        public string DPBlock { get; set; }
        public string DPFree { get; set; }
        public string AvailablewithPOOL { get; set; }
        public string BlockedwithPOOL { get; set; }
        public string FreewithPOOL { get; set; }
        public string ValuewithPOOL { get; set; }
        public string RecvAvail { get; set; }
        public string RecvBlock { get; set; }
        public string RecvFree { get; set; }
        public string RecvValue { get; set; }
        public string BuyAvgPrice { get; set; }
        public string Indicator { get; set; }
        public string MarketValueDPPoolSAR { get; set; }
        public string GainLoss { get; set; }
        


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setting this raises change notices for IsExpanded and then IsVisible, even when the
        /// value is unchanged.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsExpanded
        {
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
                OnIsVisibleChanged();
            }
            get { return _isExpanded; }
        }
        /// <summary>
        /// Raises IsVisible on this row and recursively on every descendant in SubStockViewEntity.
        /// Deeper rows' visibility depends on every ancestor, so each one must be told to refresh.
        /// </summary>
        private void OnIsVisibleChanged()
        {
            OnPropertyChanged("IsVisible");
            if (SubStockViewEntity != null)
            {
                foreach (var item in SubStockViewEntity)
                {
                    item.OnIsVisibleChanged();
                }
            }
        }
        /// <summary>
        /// A root is always visible. A nested row is visible only when its parent is expanded and
        /// the parent is itself visible. This is checked recursively up to the root, so one
        /// collapsed ancestor hides the whole subtree.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsVisible
        {
            get
            {
                if (ParentStockViewEntity == null)
                {
                    return true;
                }

                if (!ParentStockViewEntity.IsExpanded)
                {
                    return false;
                }
                return ParentStockViewEntity.IsVisible;
            }
        }

        /// <summary>
        /// Nesting depth from the root: 0 for a row with no parent, 1 for its child, and so on. It
        /// is recomputed on every read by walking the parent chain.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int Level
        {
            get
            {
                if (ParentStockViewEntity == null)
                {
                    return 0;
                }

                return ParentStockViewEntity.Level + 1;
            }
        }
        /// <summary>
        /// Set by whoever builds the tree; nothing in this class assigns it from
        /// SubStockViewEntity.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public StockViewEntity ParentStockViewEntity
        {
            get;
            set;
        }

        /// <summary>
        /// Flattens the tree depth-first in pre-order: each row, then all its descendants, then the
        /// next sibling. A null list, at the top or at any child, yields nothing for that branch.
        /// Results are lazy, so the tree is walked only as the caller enumerates.
        /// </summary>
        public static IEnumerable<StockViewEntity> GetAllStockViewEntity(List<StockViewEntity> stockViewEntities)
        {
            if (stockViewEntities != null)
            {
                foreach (var stockViewEntity in stockViewEntities)
                {
                    yield return stockViewEntity;

                    // Return all of the item's children before continuing with 
                    // the next item in the collection.
                    foreach (var subStockViewEntity in GetAllStockViewEntity(stockViewEntity.SubStockViewEntity))
                    {
                        yield return subStockViewEntity;
                    }
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the named property. With no subscribers the event is null and
        /// the call does nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string DPValue { get; set; }

        public string ISIN { get; set; }
        /// <summary>
        /// Headers with a percent sign mark these text values as percentages for display.
        /// </summary>
        [Display(Name = "CFSHaircut%")]
        public string CFSHaircutPerc { get; set; }
        [Display(Name = "SARCollateralHaircut%")]
        public string SARCollateralHaircutPerc { get; set; }
        [Display(Name = "POOLCollateralHaircut%")]
        public string POOLCollateralHaircutPerc { get; set; }
        public string POOLSecurityCollateral { get; set; }
        public string POOLCollateralQty { get; set; }
        public string TotalSecurityCollateral { get; set; }
        [Display(Name = "TotalCollateralQuantity")]
        public string TotalCollateralQty { get; set; }
        public string SARSecurityCollateral { get; set; }
        public string SARCollateralQty { get; set; }
        [Display(AutoGenerateField = false)]
        public string Symbol { get; set; }
        public string DPPledgedQty { get; set; }
        public string DPPledgedCollateral { get; set; }
        public string POOLPledgedQty { get; set; }
        public string POOLPledgedCollateral { get; set; }
        public string Instrument { get; set; }

    }
}
