namespace SLCommonLib
{
    public static class Utility
    {
        /// <summary>
        /// Exchanges by the code that User.ExchangeAllowed is keyed by.
        /// </summary>
        public enum Exchange
        {
            NSECM = IxtaVelTrading.C_S_EXCHMKTSEG.NSECM_VALUE,
            MCX = IxtaVelTrading.C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE,
            NSECURR = IxtaVelTrading.C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE
        }
    }
}
