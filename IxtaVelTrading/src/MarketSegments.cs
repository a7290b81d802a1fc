namespace IxtaVelApi
{
    /// <summary>
    /// Segments that TradingMenuManager tests before opening a screen. NSECASH and BSECASH are the
    /// mapped ids that key User.LoginAllowed; CASH is the raw id (MarketSegID) of the offer-for-sale
    /// segment (NSE-OTS), a buy-only market.
    /// </summary>
    public enum MarketSegments : sbyte
    {
        NSECASH = 1,
        BSECASH = 8,
        CASH = 33
    }
}
