/*
 * Data holder for a top-gainers reply: segment, record count as text, market type, response type
 * and the list of TopGainerScrip entries.
 */
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public class TopGainerResponse
    {
        public string SegmentId { get; set; }
        public string NoOfRecords { get; set; }
        public short MarketType { set; get; }
        public List<TopGainerScrip> TopGainerData { get; set; }
        public string ResponseType { get; set; }
    }
}
