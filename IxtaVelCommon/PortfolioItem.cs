namespace IxtaVel.Common
{
    /// <summary>
    /// A row of the portfolio grid: the scrip and the quantity that an order key pressed on the
    /// row (TradingServiceManager.HandleOrdeEntryKeyPress) takes into the order form.
    /// </summary>
    public class PortfolioItem
    {
        public string ExcName { get; set; }
        public string InstrName { get; set; }
        public string ProductType { get; set; }
        public string Symbol { get; set; }
        public int SegId { get; set; }
        public string Series { get; set; }
        public string Token { get; set; }
        public string SellQty { get; set; }
        public bool IsHolding { get; set; }
    }
}
