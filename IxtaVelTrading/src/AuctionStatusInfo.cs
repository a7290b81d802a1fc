using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using System.Windows;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Lists the exchanges the user may view auction status for and holds the current choice.
    /// </summary>
    public class AuctionStatusInfo: BaseViewModel
    {
        private List<string> lstExchange = null;
        public string Exchange
        {
            get { return strExchange; }
            set
            {
                // A null exchange is replaced with the first list entry, or left blank when the
                // list is empty; the recursive set then stores that entry.
                this.strExchange = value;
                if (this.Exchange == null)
                    this.Exchange = this.lstExchange.Count > 0 ? this.lstExchange[0] : string.Empty;
                RaisePropertyChanged("Exchange");
            }
        }
        public List<string> ExchangeList
        {
            get { return this.lstExchange; }
            set
            {
                this.lstExchange = value;
                // Assigning a list picks its first entry as the current exchange; an empty list
                // (none of the exchanges switched on) leaves it blank.
                this.Exchange = this.lstExchange.Count > 0 ? this.lstExchange[0] : string.Empty;
                RaisePropertyChanged("ExchangeList");
            }
        }
        private string strExchange = string.Empty;
        public AuctionStatusInfo()
        {
            this.ExchangeList = FillExchange();
        }
        /// <summary>
        /// Order of the checks sets list order, so NSE is the default whenever allowed. Each lookup
        /// indexes ExchangeAllowed by the enum's numeric value as text, and only the exact value
        /// "ON" adds the exchange.
        /// </summary>
        private List<string> FillExchange()
        {
            List<string> exchange = new List<string>();
            if (User.ExchangeAllowed[((int)SLCommonLib.Utility.Exchange.NSECM).ToString()] == "ON")
                exchange.Add("NSE");
            if (User.ExchangeAllowed[((int)SLCommonLib.Utility.Exchange.MCX).ToString()] == "ON")
                exchange.Add("MCX");
          
            if (User.ExchangeAllowed[((int)SLCommonLib.Utility.Exchange.NSECURR).ToString()] == "ON")
                exchange.Add("NSEL");

            return exchange;
        }

    }
}
