/*
 * Carries one most-active query result: its segment, record count, market type, mode and the list
 * of MostActiveScrip rows.
 */
namespace IxtaVel.Trading
{
    public class MostActiveResponse
    {
        public string SegmentId { get; set; }
        public string NoOfRecords { get; set; }
        public short MarketType { get; set; }
        public short Mode { get; set; }
        public System.Collections.Generic.List<MostActiveScrip> MostActiveData { get; set; }
    }
}
