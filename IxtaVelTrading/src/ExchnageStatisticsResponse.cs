/*
 * Holds one exchange's market statistics, each figure as a string: trade count, value and volume,
 * companies traded, and advance, decline and unchanged counts.
 */
namespace IxtaVel.Trading
{
    public class ExchnageStatisticsResponse
    {

        public string Exchange { get; set; }

        public string TotalTrades { get; set; }
        public string TradesValue { get; set; }
        public string TradesVolume { get; set; }
        public string CompaniesTraded { get; set; }

        public string Unchanged { get; set; }

        public string Declined { get; set; }

        public string Advance { get; set; }

    }
}
