using IxtaVelTrading;

namespace IxtaVel.Trading
{
    /// <summary>Mapped segment ids (OrderEntryRequest.MapMktSegID) on which NetPosition refuses a conversion.</summary>
    public enum MarketSegment
    {
        Equity = C_S_EXCHMKTSEG.NSECM_VALUE,
        // Values chosen: a mapped segment carries both futures and options, so both names take that segment's id.
        FuturesCurrency = C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE,
        OptionsCurrency = C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE,
        FuturesBullion = C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE,
        OptionsBullion = C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE,
        FuturesCommodity = C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE,
        OptionsCommodity = C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE,
    }

    /// <summary>The screen an order request comes from (OrderEntryRequest.PageSource).</summary>
    public enum PageSourceType
    {
        NetPosition = 7, // value chosen: the first page source no other screen or check uses
    }

    /// <summary>The screen an order request comes from, as RecommendationHistory names it.</summary>
    public enum PageSource
    {
        PS_RH = 8, // value chosen: the next page source after NetPosition's
    }

    /// <summary>Segment ids of User.AllowedExchanges that ViewHoldings leaves out.</summary>
    public enum ExchangeSegment
    {
        OCBond = 40, // value chosen: the first segment id above every id the code uses
    }

    /// <summary>Field ids of the recommendations request; segment, token and template as the other requests write them.</summary>
    public enum DisplayRecoHistory
    {
        REQ_SCRIP_MKT_SEGMENT_ID = 1,
        REQ_SCRIP_TOKEN = 7,
        REQ_NEWS_CATEGORY = 5036, // value chosen: the first 50xx tag after those the requests use (5035)
        REQ_TEMPLATE_ID = 5015,
    }
}
