namespace IxtaVel.Trading
{
    /// <summary>Tags of the service requests that are not a field of the scrip (BestFive: 5015, the template id).</summary>
    public enum SpecialTags
    {
        SITemplate = 5015,
    }

    /// <summary>
    /// The screen an order request comes from (OrderEntryRequest.PageSource); 1 is the market
    /// watch, as DerivativeWatch sends it.
    /// </summary>
    public enum OrderSource
    {
        BESTFIVE = 2,
    }
}
