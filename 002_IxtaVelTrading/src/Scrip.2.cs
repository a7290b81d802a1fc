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
            return new IxtaVel.Common.Scrip
            {
                ScripDet = objScrip.ScripDet,
                ExchangeName = objScrip.ExchangeName,
                InstrumentName = objScrip.InstrumentName,
                Symbol = objScrip.Symbol,
                Series = objScrip.Series,
                ExpiryDate = objScrip.ExpiryDate,
                StrikePrice = objScrip.StrikePrice,
                OptionType = objScrip.OptionType,
                ISIN = objScrip.ISIN,
                MarketLot = objScrip.MarketLot,
                PriceTick = objScrip.PriceTick,
                DecimalLocator = objScrip.DecimalLocator,
                SPOS = objScrip.SPOS,
                ContractCode = objScrip.ContractCode
            };
        }

        /// <summary>The module's scrip of a scrip of the shared library (TradingMenuManager hands those to the module's screens); the key is set first, as the setters read it.</summary>
        public static implicit operator Scrip(IxtaVel.Common.Scrip objScrip)
        {
            if (objScrip == null)
                return null;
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
