/*
 * Carries one top-gainer entry: a Scrip plus its change indicator, previous close, percent change
 * and traded price as strings.
 */
namespace IxtaVel.Trading
{
    public class TopGainerScrip
    {
        public Scrip ScripDetail { get; set; }
        public string ChangeMarketIndicator { get; set; }
        public string PrevClosePrice { get; set; }
        public string PercentChanged { get; set; }
        public string TradedPrice { get; set; }
    }   
}
