/*
 * Pairs a mapped market segment id with an exchange description, set together by the constructor.
 * Only the mapped id is stored. MarketSegmentId is computed from it through TradingMethods on
 * every read, and ExchangeName is then computed from that segment id.
 */
namespace IxtaVel.Trading
{
    public class Exchange : IxtaVel.Common.ExchangeBase
    {
        public Exchange(int mappedMktSgmtId, string exchangeDesc)
        {
            this.ExchangeDesc = exchangeDesc;
            this.MappedMarketSegmentId = mappedMktSgmtId;
        }

        string strExchangeDesc;
        public string ExchangeDesc
        {
            get { return strExchangeDesc; }
            set { this.strExchangeDesc = value; }
        }
        int mappedMarketSegmentId;
        public int MappedMarketSegmentId
        {
            get { return mappedMarketSegmentId; }
            set { this.mappedMarketSegmentId = value; }
        }
        int _MarketSegmentId;
        public int MarketSegmentId
        {
            get
            {
                // Computed afresh on each read, so changing MappedMarketSegmentId also changes
                // this value and ExchangeName.
                return TradingMethods.GetMarketSegmentID(MappedMarketSegmentId);
            }
        }
        
        public string ExchangeName
        {
            get
            {
                return TradingMethods.GetExchangeName(MarketSegmentId);
            }
        }
    }
}
