/*
 * Sends market-data requests as screens do and feeds hand-built binary replies into the binary
 * channel, checking the text that leaves the socket and the responses that reach Messenger
 * recipients and ResponseStore. Requests go through SentThroughTheComm, where a loopback listener
 * takes the server's place; replies are built by Reply and handed to BinaryCommUnderTest.Process.
 * Static state the tests touch (User, ResponseStore, MktStatusInfo, DispatcherHelper, Messenger
 * registrations) is undone in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;
using BinaryCommUnderTest = IxtaVel.Tests.StreamingTests.BinaryCommUnderTest;

namespace IxtaVel.Tests
{
    /// <summary>
    /// The status, ticker, statistics and top gainer replies of the binary channel, read after the
    /// licence (as StreamingTests does), and their requests as they leave the text channel.
    /// </summary>
    public class MarketDataTests
    {
        /// <summary>
        /// Builds one binary message: a 9-byte header with the reply code in bytes 7-8, then an
        /// intBodyLength body that fnWrite fills by calling the writer with a body offset and a
        /// value. Shorts take 2 bytes, longs 8, strings their UTF-8 bytes with no length or
        /// terminator, and anything else is cast to int and takes 4, so a double would fail that
        /// cast. BitConverter uses the machine's byte order. For example w(2, 2885) fills message
        /// bytes 11-14; bytes never written stay zero.
        /// </summary>
        static byte[] Reply(short shtCode, int intBodyLength, Action<Action<int, object>> fnWrite)
        {
            byte[] baMessage = new byte[9 + intBodyLength];
            Buffer.BlockCopy(BitConverter.GetBytes(shtCode), 0, baMessage, 7, 2);
            fnWrite((intOffset, objValue) =>
            {
                byte[] baValue = objValue is short ? BitConverter.GetBytes((short)objValue) : objValue is long ? BitConverter.GetBytes((long)objValue)
                    : objValue is string ? Encoding.UTF8.GetBytes((string)objValue) : BitConverter.GetBytes((int)objValue);
                Buffer.BlockCopy(baValue, 0, baMessage, 9 + intOffset, baValue.Length);
            });
            return baMessage;
        }

        /// <summary>
        /// Sends the request as a screen does, through the Messenger to the text channel joined by
        /// RequestStore, and returns what reached the listener.
        /// </summary>
        static string SentThroughTheComm<T>(T objRequest, Func<OCParser, string> fnExpected)
        {
            // Port 0 lets the system pick a free port, which is read back for the client.
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            OCComm objComm = new OCComm("127.0.0.1", intPort, "1");
            objComm.Initilize("127.0.0.1", intPort, "1");
            try
            {
                using (Socket objServer = objListener.AcceptSocket())
                {
                    string strLogin = objComm.Parser.CreateLoginRequest();
                    // The login goes out on connect; it is read off the socket first so that the
                    // next read holds only the request.
                    Assert.Equal(strLogin, StreamingTests.ReadText(objServer, Encoding.UTF8.GetByteCount(strLogin)));
                    // The comm is joined to RequestStore only after login so the Messenger request
                    // is routed to it; finally unregisters it and stops the listener.
                    RequestStore.RegisterComm(objComm);
                    Messenger.Default.Send<T>(objRequest);
                    // The expected text comes from the comm's own parser, so routing is under test
                    // rather than the format; its byte count bounds the read.
                    string strExpected = fnExpected(objComm.Parser);
                    Assert.Equal(strExpected, StreamingTests.ReadText(objServer, Encoding.UTF8.GetByteCount(strExpected)));
                    return strExpected;
                }
            }
            finally
            {
                RequestStore.UnregisterComm();
                objListener.Stop();
            }
        }

        [Fact]
        public void MarketStatusRequestLeavesTheCommAndItsBinaryReplyFillsTheMasterStoreBeforeDelivery()
        {
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            // OCToken "TK1" lands in field 4 and SITemplateId "7" in field 5015, after the code
            // 263.
            Assert.Equal("64=263|4=TK1|5015=7", SentThroughTheComm(new MarketStatusRequest(), p => p.CreateMarketStatusRequest(null)));

            Dictionary<string, string> dictSaved = User.ExchangeAllowed;
            // Only segments "1" and "2" are ON; every other listed value, 8 among them, is OFF.
            User.ExchangeAllowed = new[] { "1", "2", "4", "8", "16", "64", "256", "512", "1024", "2048", "4096", "8192", "16384", "32768", "65536",
                "262144", "524288", "1048576", "2097152", "268435456", "536870912" }.ToDictionary(k => k, k => k == "1" || k == "2" ? "ON" : "OFF");
            DispatcherHelper.Initialize();
            List<MktStatusResponse> lstDelivered = new List<MktStatusResponse>();
            object objRecipient = new object();
            Messenger.Default.Register<MktStatusResponse>(objRecipient, m =>
            {
                // The recipient checks the store at delivery time, so the response must already be
                // stored when it is sent.
                Assert.Contains(m, ResponseStore.OnlineMktStatus);
                lstDelivered.Add(m);
            });
            try
            {
                // NSE cash open; NSE derivatives in pre-open; BSE cash closed, not allowed to the user.
                new BinaryCommUnderTest().Process(Reply(31251, 26, w =>
                {
                    // Body: a short count of 3, then one record of four shorts per segment.
                    w(0, (short)3);
                    w(2, (short)1); w(4, (short)1); w(6, (short)0); w(8, (short)0);
                    w(10, (short)2); w(12, (short)0); w(14, (short)0); w(16, (short)0);
                    w(18, (short)3); w(20, (short)2); w(22, (short)0); w(24, (short)0);
                }));

                // Only records of segments that ExchangeAllowed marks ON are delivered; the third
                // record yields nothing.
                Assert.Equal(new[] { "1:NSE CASH:Open", "2:NSE DERIVATIVES:Pre Open" }, lstDelivered.Select(m => m.MktSegID + ":" + m.Exchange + ":" + m.FinalStatus));
                Assert.Equal("Open", MktStatusInfo.NSEEQStatus);
                // TradingMethods gives the stored segment-1 status as OPEN.
                Assert.Equal("OPEN", TradingMethods.GetMktStatus(1));

                // A later status replaces the one held for its segment.
                new BinaryCommUnderTest().Process(Reply(31251, 18, w =>
                {
                    w(0, (short)2);
                    w(2, (short)1); w(4, (short)2); w(6, (short)0); w(8, (short)0);
                    w(10, (short)2); w(12, (short)1); w(14, (short)0); w(16, (short)0);
                }));
                Assert.Single(ResponseStore.OnlineMktStatus, m => m.MktSegID == "1");
                Assert.Equal("Close", ResponseStore.OnlineMktStatus.Single(m => m.MktSegID == "1").FinalStatus);
            }
            finally
            {
                Messenger.Default.Unregister<MktStatusResponse>(objRecipient);
                DispatcherHelper.Reset();
                User.ExchangeAllowed = dictSaved;
                ResponseStore.OnlineMktStatus.Clear();
                // These statics outlive the test, so each is put back.
                MktStatusInfo.NSEEQStatus = MktStatusInfo.NSEFAOStatus = string.Empty;
            }
        }

        [Fact]
        public void AuctionStatusRequestLeavesTheCommAndItsBinaryReplyIsStoredBySession()
        {
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            Assert.Equal("64=264|4=TK1|5015=7", SentThroughTheComm(new AuctionStatusRequest(), p => p.CreateAuctionStatusRequest(null)));

            DispatcherHelper.Initialize();
            List<AuctionStatusResponse> lstDelivered = new List<AuctionStatusResponse>();
            object objRecipient = new object();
            Messenger.Default.Register<AuctionStatusResponse>(objRecipient, a => lstDelivered.Add(a));
            try
            {
                new BinaryCommUnderTest().Process(Reply(31252, 18, w =>
                {
                    // Two records for segment 1, differing in session number (1 and 2) and status.
                    w(0, (short)2);
                    w(2, (short)1); w(4, (short)4); w(6, (short)1); w(8, (short)1);
                    w(10, (short)1); w(12, (short)4); w(14, (short)2); w(16, (short)2);
                }));

                Assert.Equal(new[] { "NSE:4:1:Open", "NSE:4:2:Close" }, lstDelivered.Select(a => a.ExchName + ":" + a.SessionType + ":" + a.SessionNumber + ":" + a.Status));
                // Unlike market status, both records are kept for one segment, one per session.
                Assert.Equal(2, ResponseStore.OnlineAuctionStatus.Count(a => a.MktSegID == "1"));
            }
            finally
            {
                Messenger.Default.Unregister<AuctionStatusResponse>(objRecipient);
                DispatcherHelper.Reset();
                ResponseStore.OnlineAuctionStatus.Clear();
            }
        }

        static byte[] TopGainerReply(short shtCode, int intToken, int intPercentChange)
        {
            // Body of 24 bytes: four shorts, then four ints: the token, 250000, 240000 and the
            // percent change; calls differ only in reply code, token and change.
            return Reply(shtCode, 24, w =>
            {
                w(0, (short)1); w(2, (short)1); w(4, (short)1);
                w(6, (short)1); w(8, intToken); w(12, 250000); w(16, 240000); w(20, intPercentChange);
            });
        }

        [Fact]
        public void TopLosersRequestLeavesTheCommAndOnlyTheLosersReplyPassesTheLosersViewFilter()
        {
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            // As the losers view asks: NSE cash (segment 1, market type 1), losers ("2").
            TopGainerRequest objRequest = new TopGainerRequest { SegmentId = "1", MarketType = 1, Series = string.Empty, NoOfRecords = "10",
                MinValue = "0", MaxValue = "9999999999999", BroadcastReqType = "2" };
            // Only the head of the request is pinned: code 30077, token, and field 1 holding
            // SegmentId "1".
            Assert.StartsWith("64=30077|4=TK1|1=1|", SentThroughTheComm(objRequest, p => p.CreateTopGainerRequest(objRequest)));

            DispatcherHelper.Initialize();
            List<TopGainerResponse> lstDelivered = new List<TopGainerResponse>();
            object objRecipient = new object();
            Messenger.Default.Register<TopGainerResponse>(objRecipient, r => lstDelivered.Add(r));
            try
            {
                BinaryCommUnderTest objComm = new BinaryCommUnderTest();
                // One reply under code 30074 and one under 30077, differing otherwise in token and
                // the sign of the change.
                objComm.Process(TopGainerReply(30074, 2885, 417));
                objComm.Process(TopGainerReply(30077, 1594, -417));

                Assert.Equal(2, lstDelivered.Count);
                Assert.False(objRequest.IsAnsweredBy(lstDelivered[0]));
                Assert.True(objRequest.IsAnsweredBy(lstDelivered[1]));
                TopGainerScrip objLoser = Assert.Single(lstDelivered[1].TopGainerData);
                Assert.Equal("1594", objLoser.ScripDetail.ScripDet.Token);
                // The change comes in hundredths: -417 shows as "-4.17".
                Assert.Equal("-4.17", objLoser.PercentChanged);
                // A losers reply of another market type is not this view's either.
                objRequest.MarketType = 2;
                // Changing MarketType on the request alone is enough for IsAnsweredBy to refuse
                // the same reply.
                Assert.False(objRequest.IsAnsweredBy(lstDelivered[1]));
            }
            finally
            {
                Messenger.Default.Unregister<TopGainerResponse>(objRecipient);
                DispatcherHelper.Reset();
            }
        }

        [Fact]
        public void TradeTickerAndExchangeStatisticsRepliesAreDeliveredAsTheirResponses()
        {
            List<object> lstDelivered = new List<object>();
            object objRecipient = new object();
            Messenger.Default.Register<TradeTickerResponse>(objRecipient, r => lstDelivered.Add(r));
            Messenger.Default.Register<ExchnageStatisticsResponse>(objRecipient, r => lstDelivered.Add(r));
            try
            {
                BinaryCommUnderTest objComm = new BinaryCommUnderTest();
                objComm.Process(Reply(31038, 46, w =>
                {
                    // A short 1 and the token 2885 as an int, then ints from offset 6, and "ACME"
                    // filling the last four bytes from 42.
                    w(0, (short)1); w(2, 2885);
                    w(6, 250075); w(10, 15); w(14, 250050); w(18, 250100); w(22, 249980); w(26, 120000); w(30, 34200 + 65); w(34, 2); w(38, 100);
                    w(42, "ACME");
                }));
                objComm.Process(Reply(31253, 38, w =>
                {
                    // 98765432100 and 3000000000 exceed int.MaxValue (2147483647), so they are
                    // written as 8-byte longs, which is why the next field starts at 22.
                    w(0, (short)3); w(2, 512345); w(6, 98765432100L); w(14, 3000000000L); w(22, 2800); w(26, 1500); w(30, 1200); w(34, 100);
                }));

                TradeTickerResponse objTrade = Assert.IsType<TradeTickerResponse>(lstDelivered[0]);
                Assert.Equal("2885", objTrade.Scrip.Token);
                Assert.Equal("NSE", objTrade.Exchange);
                Assert.Equal("ACME", objTrade.Symbol);
                // Prices come in hundredths: 250075 -> 2500.75, 250050 -> 2500.50, 249980 ->
                // 2499.80; the volume 120000 is not scaled.
                Assert.Equal(2500.75m, objTrade.LTP);
                Assert.Equal(2500.50m, objTrade.BuyPrice);
                Assert.Equal(2499.80m, objTrade.ATP);
                Assert.Equal(120000, objTrade.Volume);
                // The time counts seconds from midnight: 34200 + 65 = 34265 s = 09:31:05.
                Assert.Equal("09:31:05", objTrade.LUT);
                Assert.Equal("S", objTrade.BuySell);

                ExchnageStatisticsResponse objStats = Assert.IsType<ExchnageStatisticsResponse>(lstDelivered[1]);
                Assert.Equal("BSE", objStats.Exchange);
                Assert.Equal(new[] { "512345", "98765432100", "3000000000", "2800", "1500", "1200", "100" },
                    new[] { objStats.TotalTrades, objStats.TradesValue, objStats.TradesVolume, objStats.CompaniesTraded, objStats.Advance, objStats.Declined, objStats.Unchanged });
            }
            finally
            {
                // Unregister without a type drops both registrations of objRecipient.
                Messenger.Default.Unregister(objRecipient);
            }
        }
    }
}
