using System.Collections.Generic;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class ViewsTests
    {
        // Auction status lists NSE, MCX and NSEL in that order, each only when its code in
        // User.ExchangeAllowed is "ON", and starts on the first one listed.
        [Fact]
        public void AuctionStatusListsOnlyTheExchangesSwitchedOn()
        {
            Dictionary<string, string> saved = User.ExchangeAllowed;
            try
            {
                User.ExchangeAllowed = new Dictionary<string, string> { { "1", "OFF" }, { "16", "ON" }, { "2048", "ON" } };
                AuctionStatusInfo info = new AuctionStatusInfo();
                Assert.Equal(new[] { "MCX", "NSEL" }, info.ExchangeList);
                Assert.Equal("MCX", info.Exchange);

                // Clearing the choice falls back to the first exchange listed.
                info.Exchange = "NSEL";
                info.Exchange = null;
                Assert.Equal("MCX", info.Exchange);

                // With none switched on, the list is empty and the choice stays blank.
                User.ExchangeAllowed = new Dictionary<string, string> { { "1", "OFF" }, { "16", "OFF" }, { "2048", "OFF" } };
                info = new AuctionStatusInfo();
                Assert.Empty(info.ExchangeList);
                info.Exchange = null;
                Assert.Equal(string.Empty, info.Exchange);
            }
            finally
            {
                User.ExchangeAllowed = saved;
            }
        }
    }
}
