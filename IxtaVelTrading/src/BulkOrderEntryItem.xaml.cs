/*
 * Hosts a single Best5 control for an order. PopuateOrder copies the order's symbol, segment,
 * token and contract fields into a Scrip, passes it to a new Best5 with its sync button and header
 * hidden, and makes that control the only child of LayoutRoot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.API;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public partial class BulkOrderEntryItem : FTUserControl
    {
        public BulkOrderEntryItem()
        {
            InitializeComponent();


        }

        public void PopuateOrder(Order order)
        {
            Scrip scrip;
            // A null order still produces a Best5, built from an empty Scrip, rather than being
            // skipped.
            if (order != null)
                scrip = new Scrip()
                {
                    Symbol = order.Symbol,
                    DecimalLocator = order.DecimalLocator.ToString(),
                    ScripDet = new ScripKey()
                    {
                        MktSegId = order.MarketSegID,
                        Token = order.TokenNo
                    },
                    InstrumentName=order.Instrument,
                    MarketLot = order.MarketLot,
                   SecurityDesc=order.SecurityDesc,
                   OptionType=order.OptionType,
                   PriceFormat=order.PriceFormatter,
                   PriceTick=order.PriceTick,
                   Series=order.Series,
                   StrikePrice=order.StrikePrice,
                   ExpiryDate=order.ExpiryDate
                };
            else
                scrip = new Scrip();
            Best5 b = new Best5(false);
            b.PopulateScripDetails(scrip);
            b.SetSynchButtonVisiblity(Visibility.Collapsed);
            b.SetHeaderVisibility(Visibility.Collapsed);

            // Clearing first means repeated calls replace the previous depth control instead of
            // stacking a second one.
            LayoutRoot.Children.Clear();
            LayoutRoot.Children.Add(b);
        }
    }
}
