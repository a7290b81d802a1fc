using System.ComponentModel;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The change notice that the setters of Scrip.cs and IxtaVelScrip.cs raise.
    /// </summary>
    public partial class Scrip : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnItemValueChanged(string strPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(strPropertyName));
        }

        /// <summary>The shared library's view of this scrip (TradingMenuManager hands it to the shared screens).</summary>
        public static implicit operator IxtaVel.Common.Scrip(Scrip objScrip)
        {
            if (objScrip == null)
                return null;
            return new ScripView(objScrip);
        }

        /// <summary>
        /// The shared library's scrip over a module scrip: each read and write goes to the scrip it
        /// was made from (menu 227 sets the decimal locator through it).
        /// </summary>
        class ScripView : IxtaVel.Common.Scrip
        {
            public readonly Scrip objSource;
            public ScripView(Scrip objScrip) { objSource = objScrip; }
            public override ScripKey ScripDet { get { return objSource.ScripDet; } set { objSource.ScripDet = value; } }
            public override string ExchangeName { get { return objSource.ExchangeName; } }
            public override string InstrumentName { get { return objSource.InstrumentName; } set { objSource.InstrumentName = value; } }
            public override string Symbol { get { return objSource.Symbol; } set { objSource.Symbol = value; } }
            public override string Series { get { return objSource.Series; } set { objSource.Series = value; } }
            public override string ExpiryDate { get { return objSource.ExpiryDate; } set { objSource.ExpiryDate = value; } }
            public override string StrikePrice { get { return objSource.StrikePrice; } set { objSource.StrikePrice = value; } }
            public override string OptionType { get { return objSource.OptionType; } set { objSource.OptionType = value; } }
            public override string ISIN { get { return objSource.ISIN; } set { objSource.ISIN = value; } }
            public override string MarketLot { get { return objSource.MarketLot; } set { objSource.MarketLot = value; } }
            public override string PriceTick { get { return objSource.PriceTick; } set { objSource.PriceTick = value; } }
            public override string DecimalLocator { get { return objSource.DecimalLocator; } set { objSource.DecimalLocator = value; } }
            public override string SPOS { get { return objSource.SPOS; } set { objSource.SPOS = value; } }
            public override string ContractCode { get { return objSource.ContractCode; } set { objSource.ContractCode = value; } }
        }

        /// <summary>The module's scrip of a scrip of the shared library (TradingMenuManager hands those to the module's screens); the key is set first, as the setters read it.</summary>
        public static implicit operator Scrip(IxtaVel.Common.Scrip objScrip)
        {
            if (objScrip == null)
                return null;
            if (objScrip is ScripView)
                return ((ScripView)objScrip).objSource;
            Scrip objModuleScrip = new Scrip();
            objModuleScrip.ScripDet = objScrip.ScripDet;
            objModuleScrip.Symbol = objScrip.Symbol;
            objModuleScrip.Series = objScrip.Series;
            objModuleScrip.InstrumentName = objScrip.InstrumentName;
            objModuleScrip.ExpiryDate = objScrip.ExpiryDate;
            objModuleScrip.DecimalLocator = objScrip.DecimalLocator;
            objModuleScrip.StrikePrice = objScrip.StrikePrice;
            objModuleScrip.OptionType = objScrip.OptionType;
            objModuleScrip.ISIN = objScrip.ISIN;
            objModuleScrip.MarketLot = objScrip.MarketLot;
            objModuleScrip.PriceTick = objScrip.PriceTick;
            objModuleScrip.SPOS = objScrip.SPOS;
            objModuleScrip.ContractCode = objScrip.ContractCode;
            return objModuleScrip;
        }
    }
}
