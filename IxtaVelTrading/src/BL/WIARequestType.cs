/*
 * Names two request kinds: calculating a quantity and adding to a portfolio.
 */
using IxtaVel.Common;

namespace IxtaVel.Trading.BL
{
    public enum WIARequestType
    {
        CalculateQuantity,
        AddToPortfolio
    }
}
