/*
 * Holds one trade-ticker entry: a scrip key and exchange, Symbol, prices as decimals, LTQ as int,
 * Volume as long, a decimal locator and two side strings. Every property is a plain get/set over
 * its own field, with no validation or derived values. Unset fields keep their defaults: null for
 * strings and the key, zero for numbers.
 */
namespace IxtaVel.Trading
{
    public class TradeTickerResponse
    {
        private ScripKey scrip;
        public ScripKey Scrip
        {
            get { return scrip; }
            set { this.scrip = value; }
        }
        
        string exchange;
        public string Exchange
        {
            get { return exchange; }
            set { this.exchange = value; }
        }

        string lut;
        public string LUT
        {
            get { return lut; }
            set { this.lut = value; }
        }

        string symbol;
        public string Symbol
        {
            get { return symbol; }
            set { this.symbol = value; }
        }

        decimal ltp;
        public decimal LTP
        {
            get { return ltp; }
            set { this.ltp = value; }
        }

        decimal buyPrice;
        public decimal BuyPrice
        {
            get { return buyPrice; }
            set { this.buyPrice = value; }
        }

        decimal sellPrice;
        public decimal SellPrice
        {
            get { return sellPrice; }
            set { this.sellPrice = value; }
        }

        /// <summary>
        /// OrderSide and BuySell are separate strings; nothing in this class keeps them consistent.
        /// </summary>
        string orderSide;
        public string OrderSide
        {
            get { return orderSide; }
            set { this.orderSide = value; }
        }
        
        int ltq;
        public int LTQ
        {
            get { return ltq; }
            set { this.ltq = value; }
        }
        
        long volume;
        public long Volume
        {
            get { return volume; }
            set { this.volume = value; }
        }
        
        /// <summary>
        /// DecimalLocator is stored next to the decimal prices, but this class never applies it to
        /// them.
        /// </summary>
        int decimalLocator;
        public int DecimalLocator
        {
            get { return decimalLocator; }
            set { this.decimalLocator = value; }
        }
        
        decimal atp;
        public decimal ATP
        {
            get { return atp; }
            set { this.atp = value; }
        }
         string buySell;
        public string BuySell
        {
            get { return buySell; }
            set { this.buySell = value; }
        }
    }
}
