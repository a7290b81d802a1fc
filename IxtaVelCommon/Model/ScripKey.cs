namespace IxtaVel
{
    /// <summary>
    /// Identifies a scrip by its exchange market segment and token. MapMktSegId is the segment's
    /// unique (bit-valued) code that the servers and the user's allowed-exchange list use.
    /// </summary>
    public class ScripKey
    {
        public string Token { get; set; }

        public int MktSegId { get; set; }

        public string IsGlobal { get; set; }

        public int MapMktSegId
        {
            get { return IxtaVel.Common.MarketSegmentMap.GetMappedMarketSegmentId(MktSegId); }
        }
    }
}
