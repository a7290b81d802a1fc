/*
 * Drives Order's entry checks the way the ticket does: SendOrderRequest validates and raises
 * evOrderRequest, then each test reads the per-field errors and compares them to texts from the
 * message list. NewNseEquityOrder fills the static ConfigManager.dMsgMaster from the repository's
 * Messages.txt, seeds the static User masters for segment 1, and returns a buy ticket; the tests
 * then vary its lot, tick and fields. Later tests cover value-based quantity and order value
 * against a static brokerage table, the multi-leg spread ticket, and refilling a ticket from an
 * order book cancel. The last tests call private reply handlers through reflection, so no service
 * call is made. Because all masters are static, each test resets what it reads.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IxtaVel.Common;
using IxtaVel.Trading;
using IxtaVel.Trading.TradingWCF;
using Xunit;

namespace IxtaVel.Tests
{
    /// <summary>
    /// The order entry rules of CheckSecondaryValidations (Order.Validation.cs), reached as the screen
    /// reaches them: SendOrderRequest validates and raises evOrderRequest. The masters are an
    /// NSE cash panel and the messages of the start's message list.
    /// </summary>
    public class OrderTests
    {
        private static string RepoFile(params string[] parts)
        {
            DirectoryInfo objDir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            // This climbs from the test output folder one parent at a time until a folder holds
            // the solution file, then joins the given parts under that folder.
            while (!File.Exists(Path.Combine(objDir.FullName, "IxtaVel.slnx")))
                objDir = objDir.Parent;
            return Path.Combine(new[] { objDir.FullName }.Concat(parts).ToArray());
        }

        private static string Msg(string strCode)
        {
            // The dictionary indexer throws for an unknown code, so a mistyped code fails the test
            // instead of comparing against a missing text.
            return ConfigManager.dMsgMaster[strCode];
        }

        private static Order NewNseEquityOrder()
        {
            // Only missing messages are added, so a text another test reads is never replaced.
            lock (ConfigManager.dMsgMaster)
            {
                foreach (string strLine in File.ReadAllLines(RepoFile("IxtaVelShell", "Messages.txt")))
                {
                    int iSep = strLine.IndexOf('|');
                    // Each usable line is code|text. Lines starting with #, and lines with no |
                    // after the first character, are skipped. The code is trimmed, but the text
                    // keeps everything after the first |, untrimmed.
                    if (iSep > 0 && !strLine.StartsWith("#") && !ConfigManager.dMsgMaster.ContainsKey(strLine.Substring(0, iSep).Trim()))
                        ConfigManager.dMsgMaster[strLine.Substring(0, iSep).Trim()] = strLine.Substring(iSep + 1);
                }
            }
            ConfigManager.ISOLATEDSTORAGEFLAG = "OFF";
            User.AllowedExchangeList = new List<string> { "NSE" };
            User.InstrumentMaster["NSE|SPOT"] = new List<string> { "EQUITIES" };
            User.OrderTypeMaster["1"] = new List<string> { "RL", "RL MKT", "SL", "SL MKT" };
            User.ProductTypeMaster["1"] = new List<string> { "DELIVERY", "MARGIN", Constants.C_S_PRODUCTTYPE_MP_TEXT };
            // These are the same masters as in the order screen tests, so the ticket's default
            // exchange, instrument, order type RL and validity DAY resolve to segment 1.
            User.ValidityMaster["1"] = new List<string> { "DAY", "IOC", "GTD" };

            Order order = new Order { OrderPanelType = "SPOT", OrderSide = "BUY" };
            order.TokenNo = "2885";
            order.MarketLot = "1";
            order.PriceTick = "5";
            // The tests treat the tick as 5 hundredths under this locator of 100. So 101.25 is a
            // whole number of 0.05 steps and is accepted, while 101.23 is rejected.
            order.DecimalLocator = 100;
            return order;
        }

        private static List<string> Errors(Order order, string field)
        {
            IEnumerable errors = order.GetErrors(field);
            return errors == null ? new List<string>() : errors.Cast<string>().ToList();
        }

        private static Order Send(Order order)
        {
            Order raised = null;
            // A new handler is added on every call, so a second Send on the same order adds
            // another one. Assert.Same then proves the event fired even when validation recorded
            // errors, which the MarketLot tests depend on.
            order.evOrderRequest += o => raised = o;
            order.SendOrderRequest();
            Assert.Same(order, raised);
            return order;
        }

        [Fact]
        public void ValidOrderRaisesTheRequestAndFillsTheFinalOrder()
        {
            Order order = NewNseEquityOrder();
            order.Quantity = 100;
            order.Price = 101.25;

            Send(order);
            // FillFinalOrder is read after the send, and the request's MarketSegID of 1 matches
            // the key the masters were seeded under.
            OrderEntryRequest request = order.FillFinalOrder();

            Assert.False(order.HasErrors);
            Assert.Equal("NSE", request.Exchange);
            Assert.Equal("EQUITIES", request.Instrument);
            Assert.Equal("BUY", request.OrderSide);
            Assert.Equal("RL", request.OrderType);
            Assert.Equal("DAY", request.Validity);
            Assert.Equal(1, request.MarketSegID);
            Assert.Equal(100, request.Quantity);
            Assert.Equal(101.25, request.Price);
            Assert.Equal("2885", request.TokenNo);
        }

        [Fact]
        public void QuantityMustBeAWholeNumberOfLots()
        {
            Order order = NewNseEquityOrder();
            order.MarketLot = "10";
            // A lot of 10 and a quantity of 15 leave a remainder of 5, so the error is the message
            // text followed by the lot size, 10.
            order.Quantity = 15;

            Send(order);

            Assert.Contains(Msg("NNSL46") + "10", Errors(order, "Quantity"));
        }

        [Fact]
        public void DisclosedQuantityBelowATenthIsRejected()
        {
            Order order = NewNseEquityOrder();
            order.Quantity = 1000;
            // A disclosed quantity of 50 is a twentieth of 1000, below the 100 that a tenth would
            // be.
            order.DiscQty = 50;

            Send(order);

            Assert.Contains(Msg("NNSL49"), Errors(order, "DiscQty"));
        }

        [Fact]
        public void PriceMustBeAMultipleOfTheTick()
        {
            Order order = NewNseEquityOrder();
            order.Quantity = 1;
            order.Price = 101.23;

            Send(order);

            Assert.Contains(Msg("NNSL62") + "5" + Msg("NNSL63"), Errors(order, "Price"));
        }

        [Fact]
        public void StopLossNeedsATriggerNotAboveTheLimitOnABuy()
        {
            Order order = NewNseEquityOrder();
            // The first send has no trigger, so the missing-trigger message appears. After the
            // trigger is set to 100.5, above the limit of 100 on a buy, the second send gives a
            // different message on the same field.
            order.OrderType = "SL";
            order.Quantity = 1;
            order.Price = 100;

            Send(order);
            Assert.Contains(Msg("NNSL65"), Errors(order, "TriggerPrice"));

            order.TriggerPrice = 100.5;
            Send(order);
            Assert.Contains(Msg("NNSL71"), Errors(order, "TriggerPrice"));
        }

        [Fact]
        public void GoodTillDaysMustBeBetweenOneAndAHundred()
        {
            Order order = NewNseEquityOrder();
            order.Quantity = 1;
            order.Validity = "GTD";
            // 101 is one past the accepted upper bound of 100, so the error lands on Days rather
            // than Validity.
            order.Days = "101";

            Send(order);

            Assert.Contains(Msg("NNSL78"), Errors(order, "Days"));
        }

        [Fact]
        public void EmptyMarketLotStillRaisesTheRequestWithItsError()
        {
            Order order = NewNseEquityOrder();
            // With an empty lot, the send still raises the request while recording a MarketLot
            // error. The next test shows the price tick check still runs alongside it.
            order.MarketLot = string.Empty;
            order.Quantity = 10;

            Send(order);

            Assert.True(order.HasErrors);
            Assert.NotEmpty(Errors(order, "MarketLot"));
        }

        [Fact]
        public void EmptyMarketLotStillChecksThePrice()
        {
            Order order = NewNseEquityOrder();
            order.MarketLot = string.Empty;
            order.Quantity = 10;
            order.Price = 101.23;

            Send(order);

            Assert.NotEmpty(Errors(order, "MarketLot"));
            Assert.Contains(Msg("NNSL62") + "5" + Msg("NNSL63"), Errors(order, "Price"));
        }

        // A buy from a portfolio row takes the market lot; a quote with only a bid gives a buy no price.
        [Fact]
        public void BuyRequestTakesTheMarketLotAndNoPriceWithoutAnAsk()
        {
            OrderEntryRequest portfolioBuy = new OrderEntryRequest("NSE", "EQUITIES", "1", "5", "DELIVERY", "ACC", 1, "EQ", "22", "BUY", "", "", "", "", "", "", false);
            Assert.Equal(1, portfolioBuy.Quantity);

            IxtaVel.Trading.Scrip scrip = new IxtaVel.Trading.Scrip { MarketLot = "1" };
            // The only price in the quote is 101.5, on the side that is not the ask, so the buy's
            // price stays 0 instead of falling back to it.
            OrderEntryRequest quoteBuy = new OrderEntryRequest(scrip, "BUY", "101.5", "", "10", "", "", "");
            Assert.Equal(0, quoteBuy.Price);
        }
        [Fact]
        public void MarginPlusBuyWantsTheSecondLegTriggerAtOrAboveItsLimit()
        {
            Order order = NewNseEquityOrder();
            // Margin-plus adds a second leg with its own limit and trigger, and that leg's order
            // type reads SL after the send. Its trigger of 99.5 sits below its limit of 100 on a
            // buy, so the error is on TriggerPriceMP while TriggerPrice stays clear.
            order.ProductType = Constants.C_S_PRODUCTTYPE_MP_TEXT;
            order.Quantity = 1;
            order.PriceMP = 100;
            order.TriggerPriceMP = 99.5;

            Send(order);

            Assert.Equal("SL", order.OrderTypeMP);
            Assert.Contains(Msg("NNSL70"), Errors(order, "TriggerPriceMP"));
            Assert.Empty(Errors(order, "TriggerPrice"));
        }

        // Brokerage 0.1 % + 5 on 10000 is 15, under the minimum of 50, so the minimum comes
        // off the value first: floor((10000 - 50) / 99) = 100.
        [Fact]
        public void ValueBasedQuantityTakesTheMinimumBrokerageOffTheValue()
        {
            Order order = NewNseEquityOrder();
            // The brokerage table is static and replaced whole. It has only a BUY entry, matching
            // the ticket's side.
            User.BrokerageDetailsCollection = new List<BrokerageDetails>
            {
                new BrokerageDetails { OrderSide = "BUY", BrokeragePercent = 0.1, FlatValue = 5, MinFlatValue = 50 }
            };
            order.Price = 99;

            order.CalculateQuantity(10000);

            Assert.Equal(100, order.Quantity);
        }

        // 100 x 10 at 0.5 % plus 5 is 10 brokerage, raised to the minimum 25: a buy costs 1025.
        [Fact]
        public void BuyOrderValueAddsAtLeastTheMinimumBrokerage()
        {
            Order order = NewNseEquityOrder();
            User.BrokerageDetailsCollection = new List<BrokerageDetails>
            {
                new BrokerageDetails { OrderSide = "BUY", BrokeragePercent = 0.5, FlatValue = 5, MinFlatValue = 25 }
            };
            order.Quantity = 100;

            // The price of 10 is passed to CalculateOrderValue rather than set on the ticket. The
            // expected text is built with the same ToString("F2"), so the comparison holds under
            // any culture's decimal separator.
            Assert.Equal(1025.ToString("F2") + " AED", order.CalculateOrderValue(10));
        }

        [Fact]
        public void SpreadLegsTakeOppositeSidesTheSameInstrumentAndQuantity()
        {
            ConfigManager.ISOLATEDSTORAGEFLAG = "OFF";
            User.AllowedExchangeList = new List<string> { "MCX" };
            User.InstrumentMaster["MCX|DERIVATIVES"] = new List<string> { "FUTCOM", "OPTFUT" };
            User.ProductTypeMaster["5"] = new List<string> { "MARGIN" };

            // With the flag false and an empty request, the ticket builds a new spread. Only
            // FUTCOM of the two instruments is offered for leg one, leg two copies that instrument
            // and leg one's quantity, and the sides come out SELL then BUY although BUY was
            // passed.
            MultiLegOrder order = new MultiLegOrder(string.Empty, "BUY", double.NaN, false, new MultiLegOERequest(), "MCX");
            order.Quantity1 = 20;

            Assert.Equal("Spread", order.OrderType);
            Assert.Equal(new List<string> { "FUTCOM" }, order.InstrumentList1);
            Assert.Equal("FUTCOM", order.Instrument2);
            Assert.Equal("SELL", order.BuySell1);
            Assert.Equal("BUY", order.BuySell2);
            Assert.Equal(20, order.Quantity2);
        }

        [Fact]
        public void ModifyingAMultiLegOrderLoadsTheLegTwoPrice()
        {
            ConfigManager.ISOLATEDSTORAGEFLAG = "OFF";
            User.AllowedExchangeList = new List<string> { "MCX" };
            User.InstrumentMaster["MCX|DERIVATIVES"] = new List<string> { "FUTCOM", "OPTFUT" };
            User.ProductTypeMaster["5"] = new List<string> { "MARGIN" };
            MultiLegOERequest objOE = new MultiLegOERequest { Exchange = "MCX", OrderType = "Spread",
                BuySell1 = "BUY", BuySell2 = "SELL", Instrument1 = "FUTCOM", Instrument2 = "FUTCOM",
                Quantity1 = 20, Quantity2 = 20, Price1 = 10.5, Price2 = 11.25 };

            // With the flag true the request is loaded as a modify, and both legs' prices are
            // taken from it, leg two's included.
            MultiLegOrder order = new MultiLegOrder(string.Empty, string.Empty, double.NaN, true, objOE, "MCX");

            Assert.Equal(10.5, order.Price1);
            Assert.Equal(11.25, order.Price2);
        }

        [Fact]
        public void TicketFilledFromAnOrderBookCancelSendsItOnWithItsOrderNumbers()
        {
            // This call only seeds the messages and masters; its ticket is discarded.
            NewNseEquityOrder();
            Order order = OrderManager.CreateOrder("SPOT", "BUY");
            // The asserts read from the ticket CreateOrder returned, so that is the ticket
            // PopulateOE fills. The request is a sell cancel that carries its order numbers, time,
            // original quantity, page source and LTP through to FillFinalOrder.
            OrderManager.PopulateOE(new OrderEntryRequest
            {
                Exchange = "NSE", Instrument = "EQUITIES", MarketSegID = 1, Series = "EQ", StrikePrice = "", OrderSide = "SELL", OrderType = "RL",
                Validity = "DAY", Quantity = 60, Price = 101.25, CancelFlag = true, ExchangeOrderNo = "X77", GatewayOrderNo = "G55",
                OrderTime = "10:15:00", OrigQty = 100, PageSource = "1", LTP = 101.5M
            });

            OrderEntryRequest request = order.FillFinalOrder();
            Assert.True(request.CancelFlag);
            Assert.Equal("SELL", request.OrderSide);
            Assert.Equal("X77", request.ExchangeOrderNo);
            Assert.Equal("G55", request.GatewayOrderNo);
            Assert.Equal("10:15:00", request.OrderTime);
            Assert.Equal(100, request.OrigQty);
            Assert.Equal("1", request.PageSource);
            Assert.Equal(101.5M, request.LTP);

            // A submitted ticket is cleared, and its next order is no cancel.
            order.ClearOrder();
            // CancelFlag does not survive ClearOrder, so the next request built from the same
            // ticket is a plain order.
            Assert.False(order.FillFinalOrder().CancelFlag);
        }

        [Fact]
        public void LookUpReplyKeepsTheChosenContractWhenItsListHoldsIt()
        {
            Order order = NewNseEquityOrder();
            order.Series = "BE";
            order.OrderType = "SL";

            // The series look-up's reply, as the client hands it on: the chosen series and order type
            // stay; the first entry is taken only when the list lacks the chosen one.
            MethodInfo miCompleted = typeof(Order).GetMethod("client_LoadScripSeriesCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
            // Series arrive as a #-separated list. BE is in the list, so the chosen series stays
            // and the series setter's reset of the order type to SL does not happen.
            WebGenericResponse objReply = new WebGenericResponse { ResponseStatus = true, ResponseString = "EQ#BE" };
            miCompleted.Invoke(order, new object[] { null, new LoadScripSeriesCompletedEventArgs(new object[] { objReply }, null, false, null) });
            Assert.Equal(new List<string> { "EQ", "BE" }, order.SeriesList);
            Assert.Equal("BE", order.Series);
            Assert.Equal("SL", order.OrderType);

            // BL takes BE's place, so the chosen series is no longer listed and the first entry,
            // EQ, is taken.
            objReply.ResponseString = "EQ#BL";
            miCompleted.Invoke(order, new object[] { null, new LoadScripSeriesCompletedEventArgs(new object[] { objReply }, null, false, null) });
            Assert.Equal("EQ", order.Series);
        }

        // The expiry and option type reply of a PE ticket: PE stays with no look-up for CE (the
        // option type setter is not run), and each expiry is keyed by its stored seconds.
        [Fact]
        public void ExpiryReplyKeepsTheChosenOptionTypeAndKeysTheStoredExpiry()
        {
            Order order = NewNseEquityOrder();
            foreach (string[] arrField in new[] { new[] { "strExpDate", "31DEC2026" }, new[] { "dblStrikePrice", "100" }, new[] { "strOptionType", "PE" } })
                typeof(Order).GetField(arrField[0], BindingFlags.NonPublic | BindingFlags.Instance).SetValue(order, arrField[1]);
            // Each scrip row is pipe-separated, and its fifth field is the key the matching expiry
            // gets in ExpiryDatesList.
            order.ScripList = new List<string> { "35001|ACC|CE|10000|1483142400|XX|OPTSTK", "35002|ACC|PE|10000|1483142400|XX|OPTSTK" };
            List<string> lstChanged = new List<string>();
            order.PropertyChanged += (s, e) => lstChanged.Add(e.PropertyName);

            MethodInfo miCompleted = typeof(Order).GetMethod("client_LoadScripExpDateNOptionTypeCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
            // Expiries and option types are split at $, and each part is then split at #.
            WebGenericResponse objReply = new WebGenericResponse { ResponseStatus = true, ResponseString = "31DEC2026#28JAN2027$CE#PE" };
            miCompleted.Invoke(order, new object[] { null, new LoadScripExpDateNOptionTypeCompletedEventArgs(new object[] { objReply }, null, false, null) });

            Assert.Equal("PE", order.OptionType);
            Assert.Equal(new List<string> { "CE", "PE" }, order.OptionTypeList);
            Assert.DoesNotContain("OptionType", lstChanged);
            // The first expiry matches a scrip row, so its key is that row's fifth field. The
            // second has no row, so its key is its own text.
            Assert.Equal(new Dictionary<string, string> { { "1483142400", "31DEC2026" }, { "28JAN2027", "28JAN2027" } }, order.ExpiryDatesList);
        }

        [Fact]
        public void ScripDetailsReplySetsTheExchangesParticipantAndKeepsAModifyTicket()
        {
            // The ticket holds RELIANCE EQ; its setters would start look-ups, which need the service.
            Order order = NewNseEquityOrder();
            typeof(Order).GetField("strSymbol", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(order, "RELIANCE");
            typeof(Order).GetField("strSeries", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(order, "EQ");
            order.OrderType = "SL";
            order.ModifyFlag = true;
            // The participant ID is static, so the old value is saved here and restored in
            // finally. The padded value shows the reply path trims it.
            string strParticipant = User.NSEEQParticipantID;
            User.NSEEQParticipantID = " NSEEQ01 ";
            try
            {
                // The equity look-up's reply names the ticket's own scrip: its token, lot and tick
                // are taken, the series setter's reset of the order type doesn't run.
                MethodInfo miReply = typeof(Order).GetMethod("SetScripDetails", BindingFlags.NonPublic | BindingFlags.Instance);
                // The reply is $-separated tag|value pairs. The asserted IncrementPriceTick of 0.1
                // is the reply's tick of 10 divided by 100, and the lot of 50 is taken as it
                // stands.
                WebGenericResponse objReply = new WebGenericResponse { ResponseStatus = true, ResponseString = "31|RELIANCE$32|EQ$7|2885$33|01Jan1980$34|$35|XX$47|50$48|10$399|100" };
                // SetScripDetails is called with the reply and a null second argument, as the
                // look-up's completion would pass them.
                miReply.Invoke(order, new object[] { objReply, null });
                Assert.False(order.HasErrors);
                Assert.Equal("NSEEQ01", order.ParticipantID);
                Assert.Equal("50", order.MarketLot);
                Assert.Equal(0.1, order.IncrementPriceTick, 6);
                Assert.Equal("SL", order.OrderType);
                Assert.True(order.ModifyFlag);
            }
            finally
            {
                User.NSEEQParticipantID = strParticipant;
            }
        }
    }
}
