/*
 * Holds one index's quote as plain strings: the current value, day range and open, previous close,
 * lifetime extremes, market capitalisation and percent change.
 */
using System.ServiceModel;

namespace IxtaVel.Trading
{
    public class IndexDetailsResponse
    {
        public string SegmentId { get; set; }
        public string IndexName { get; set; }
        /// <summary>
        /// These are kept as text, so callers parse them before doing arithmetic.
        /// </summary>
        public string IndexValue { get; set; }
        public string HighPrice { get; set; }
        public string LowPrice { get; set; }
        public string OpenPrice { get; set; }
        public string PrevClosePrice { get; set; }
        public string LifeTimeHighPrice { get; set; }
        public string LifeTimeLowPrice { get; set; }
        public string MarketCapitalizationInLacs { get; set; }
        public string PercentChange { get; set; }

    }
}
