/*
 * Drives the streaming side over loopback sockets and the static request stores. The TCP tests
 * start a listener on a free port and let OCComm or SBSBinaryComm connect and log in. They
 * register the channel with RequestStore, send requests through Messenger.Default, and compare the
 * bytes read from the accepted socket with what the channel's own parser builds. Other tests count
 * subscriptions in RequestStore and RequestStore_API without a socket, or feed hand-built binary
 * replies to the binary parser. Because the stores are static, each test unsubscribes what it
 * subscribed and unregisters its channel and Messenger recipients in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel;
using IxtaVel.API;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;
using Scrip = IxtaVel.Trading.Scrip;

namespace IxtaVel.Tests
{
    public class StreamingTests
    {
        /// <summary>
        /// The binary channel with its parser made, as Initilize makes it, without a connection.
        /// </summary>
        internal class BinaryCommUnderTest : SBSBinaryComm
        {
            public BinaryCommUnderTest() { objSBSParser = new SBSBinaryParser(); }
            public void Receive(byte[] baData) { HandleCompressedData(baData); }
            public byte[] OldData { get { return baOldData; } }
            /// <summary>
            /// Calls the base class's non-public ProcessPacketString(byte[]) through reflection, so
            /// one message can be parsed without a socket; an exception thrown inside reaches the
            /// caller wrapped in TargetInvocationException.
            /// </summary>
            public void Process(byte[] baMessage)
            {
                typeof(SBSBinaryComm).GetMethod("ProcessPacketString", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(byte[]) }, null)
                    .Invoke(this, new object[] { baMessage });
            }
        }

        /// <summary>
        /// Collects everything written to Trace so a test can check which steps the channel logged;
        /// each write locks the builder because writes may come from threads other than the test's.
        /// </summary>
        class LogCapture : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();
            public override void Write(string message) { lock (Text) Text.Append(message); }
            public override void WriteLine(string message) { lock (Text) Text.AppendLine(message); }
        }

        /// <summary>
        /// Reads exactly intLength bytes, looping because one Receive can return fewer. It stops
        /// early if the peer closes (Receive returns 0) and decodes only what arrived, so a short
        /// message fails the caller's equality check. The 5000 ms timeout makes Receive throw
        /// instead of blocking forever. The length is a UTF-8 byte count, which is why callers pass
        /// GetByteCount of the expected text.
        /// </summary>
        internal static string ReadText(Socket objSocket, int intLength)
        {
            byte[] baBuffer = new byte[intLength];
            int intRead = 0;
            objSocket.ReceiveTimeout = 5000;
            while (intRead < intLength)
            {
                int n = objSocket.Receive(baBuffer, intRead, intLength - intRead, SocketFlags.None);
                if (n == 0) break;
                intRead += n;
            }
            return Encoding.UTF8.GetString(baBuffer, 0, intRead);
        }

        /// <summary>
        /// Polls every 50 ms up to 100 times, about five seconds, and returns either way; the
        /// assert that follows decides whether the condition was met.
        /// </summary>
        static void WaitFor(Func<bool> fnDone)
        {
            for (int i = 0; i < 100 && !fnDone(); i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void TouchLineRequestThroughRequestStoreReachesTheListenerAsTheParserBuiltIt()
        {
            // Port 0 lets the OS choose a free port, which is then read back from LocalEndpoint.
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            // The token and template id go into every request, as 4=TK1 and 5015=7 in the strings
            // asserted below.
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            List<ScripKey> lstScrips = new List<ScripKey>
            {
                new ScripKey { MktSegId = 1, Token = "880011" },
                new ScripKey { MktSegId = 1, Token = "880012" },
                new ScripKey { MktSegId = 3, Token = "880013" }
            };

            // The batch size is read when the Comm is made: three scrips go as two and one.
            int intBatchCount = ConfigManager.SCRIPS_BATCH_COUNT;
            ConfigManager.SCRIPS_BATCH_COUNT = 2;
            OCComm objComm = new OCComm("127.0.0.1", intPort, "1");
            ConfigManager.SCRIPS_BATCH_COUNT = intBatchCount;
            // AcceptSocket below blocks until this connection arrives; the first text on the
            // socket is the login request.
            objComm.Initilize("127.0.0.1", intPort, "1");
            using (Socket objServer = objListener.AcceptSocket())
            {
                string strLogin = objComm.Parser.CreateLoginRequest();
                Assert.Equal(strLogin, ReadText(objServer, Encoding.UTF8.GetByteCount(strLogin)));
                Assert.True(objComm.IsConnected);

                // From here on, requests sent on Messenger.Default go out through this channel;
                // UnregisterComm in finally detaches it so later tests' requests do not reach it.
                RequestStore.RegisterComm(objComm);
                try
                {
                    // OperationType 1 subscribes; all three scrips are new to RequestStore, so all
                    // of them are sent.
                    Messenger.Default.Send(new MultiTouchLineRequest { OperationType = 1, ScripList = lstScrips });

                    // The expected text is built by the channel's parser from the same two
                    // batches, two scrips and then one; within a batch each scrip appears as its
                    // segment and token, joined by '$'.
                    string strFirst = objComm.Parser.CreateTouchLineRequest(1, lstScrips.GetRange(0, 2));
                    string strSecond = objComm.Parser.CreateTouchLineRequest(1, lstScrips.GetRange(2, 1));
                    Assert.Equal("64=206|4=TK1|1=1$7=880011|1=1$7=880012|230=1|5015=7", strFirst);
                    Assert.Equal("64=206|4=TK1|1=3$7=880013|230=1|5015=7", strSecond);
                    // Each batch is sent from the thread pool, so either may arrive first.
                    string strReceived = ReadText(objServer, Encoding.UTF8.GetByteCount(strFirst + strSecond));
                    Assert.True(strReceived == strFirst + strSecond || strReceived == strSecond + strFirst, strReceived);
                }
                finally
                {
                    // Operation 2 with the same list unsubscribes, so the static counts return and
                    // other tests see these scrips as new.
                    RequestStore.UnregisterComm();
                    RequestStore.GetTouchLineScripList(2, lstScrips);
                    objListener.Stop();
                }
            }
        }

        [Fact]
        public void ModifyAndCancelFromAnOrderBookRowReachTheListenerWithTheirOrderNumbers()
        {
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            // The row as the order book's report holds it: tag columns, and by name what has no tag.
            GridDataRow objRow = new GridDataRow();
            // Each key goes through CreateModifiedName, the naming the order book's rows use, so
            // the request builder finds its cells. Tag 488 holds the number of C_S_ORDTYPE.RL, and
            // the request writes it back as the name RL.
            foreach (string[] arrCell in new[]
            {
                new[] { "1", "1" }, new[] { "903", "EQUITIES" }, new[] { "7", "2885" }, new[] { "31", "ACME" }, new[] { "32", "EQ" }, new[] { "368", "DELIVERY" },
                new[] { "488", ((int)IxtaVelTrading.C_S_ORDTYPE.RL).ToString() }, new[] { "9", "G55" }, new[] { "10", "X77" }, new[] { "OrderSide", "BUY" },
                new[] { "Quantity", "100" }, new[] { "PendingQty", "60" }, new[] { "Price", "101.25" }, new[] { "TriggerPrice", "" }, new[] { "Validity", "DAY" }, new[] { "OrderTime", "10:15:00" }
            })
                objRow[CommonMethods.CreateModifiedName(arrCell[0])] = arrCell[1];

            OCComm objComm = new OCComm("127.0.0.1", intPort, "1");
            objComm.Initilize("127.0.0.1", intPort, "1");
            using (Socket objServer = objListener.AcceptSocket())
            {
                string strLogin = objComm.Parser.CreateLoginRequest();
                Assert.Equal(strLogin, ReadText(objServer, Encoding.UTF8.GetByteCount(strLogin)));

                RequestStore.RegisterComm(objComm);
                try
                {
                    // The first pass builds a modify request and the second a cancel; RequestType
                    // comes out as 2 and then 3.
                    foreach (bool bCancel in new[] { false, true })
                    {
                        // The quantity sent is the pending 60, while the row's Quantity of 100
                        // goes out as OrigQty; tag 9's G55 becomes GatewayOrderNo and tag 10's X77
                        // becomes ExchangeOrderNo.
                        OrderEntryRequest objRequest = TradingMethods.CreateOrderBookOrderRequest(objRow, !bCancel, bCancel, 1);
                        // The explicit type argument sends the request to recipients registered
                        // for OrderEntryRequest.
                        Messenger.Default.Send<OrderEntryRequest>(objRequest);

                        string strOrder = objComm.Parser.CreateOrderEntryRequest(objRequest);
                        Assert.StartsWith("64=122|4=TK1|RequestType=" + (bCancel ? "3" : "2") + "|200=NSE|1=1|MapMktSegID=1|", strOrder);
                        Assert.Contains("|30=EQUITIES|31=ACME|32=EQ|", strOrder);
                        // An unset trigger price goes empty, not as NaN.
                        Assert.Contains("|OrderSide=BUY|OrderType=RL|Quantity=60|Price=101.25|DiscQty=|TriggerPrice=|Validity=DAY|", strOrder);
                        Assert.Contains("|ExchangeOrderNo=X77|GatewayOrderNo=G55|OrderTime=10:15:00|", strOrder);
                        Assert.Contains("|OrigQty=100|", strOrder);
                        Assert.EndsWith("|OldOrderType=RL|OldValidity=DAY|IsSpread=False|5015=7", strOrder);
                        // The socket must carry exactly the text the parser builds from the same
                        // request; the modify is read here before the cancel is sent on the next
                        // pass.
                        Assert.Equal(strOrder, ReadText(objServer, Encoding.UTF8.GetByteCount(strOrder)));
                    }
                }
                finally
                {
                    RequestStore.UnregisterComm();
                    objListener.Stop();
                }
            }
        }

        // The text channel acknowledges its login locally: the logon message reaches ResponseStore and
        // the connection is raised, so the subscription held before it came up is sent (operation 101,
        // as the start joins the connected event).
        [Fact]
        public void TextChannelLoginRaisesTheConnectionAndSendsTheHeldTouchLine()
        {
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            User.OCToken = "TK1";
            User.SITemplateId = "7";
            List<ScripKey> lstHeld = new List<ScripKey> { new ScripKey { MktSegId = 1, Token = "880071" } };
            // The subscription is recorded while no channel is registered, so it has to wait for
            // the connection.
            RequestStore.GetTouchLineScripList(1, lstHeld);

            OCComm objComm = new OCComm("127.0.0.1", intPort, "1");
            // Operation 101 runs when the channel reports connected and sends the held touch-line
            // list.
            objComm.evtChannelConnected += strChannelId => TradingServiceManager.InvokeOperation("101", null);
            // Registered before Initilize so that the connect handler's request has a channel to
            // go out on.
            RequestStore.RegisterComm(objComm);
            try
            {
                objComm.Initilize("127.0.0.1", intPort, "1");
                using (Socket objServer = objListener.AcceptSocket())
                {
                    string strLogin = objComm.Parser.CreateLoginRequest();
                    Assert.Equal(strLogin, ReadText(objServer, Encoding.UTF8.GetByteCount(strLogin)));
                    string strTouchLine = objComm.Parser.CreateTouchLineRequest(1, lstHeld);
                    // The touch line follows the login on the socket because it is sent only once
                    // the login raises the connection.
                    Assert.Equal(strTouchLine, ReadText(objServer, Encoding.UTF8.GetByteCount(strTouchLine)));
                    Assert.Contains(ResponseStore.OnlineList, x => x.OrderSide == "LOGIN" && x.MsgCategory == "ACK");
                }
            }
            finally
            {
                RequestStore.UnregisterComm();
                // Unsubscribing removes the held scrip from the static list again.
                RequestStore.GetTouchLineScripList(2, lstHeld);
                objListener.Stop();
            }
        }

        [Fact]
        public void DepthIsAskedForByTheFirstSubscriberAndStoppedByTheLast()
        {
            // These are two distinct Scrip objects with the same segment and token; the store
            // matches them by key, not by reference.
            Scrip objScrip = new Scrip();
            objScrip.ScripDet = new ScripKey { MktSegId = 1, Token = "880055" };
            Scrip objSame = new Scrip();
            objSame.ScripDet = new ScripKey { MktSegId = 1, Token = "880055" };

            // The return is 1 when a depth request must be sent or stopped, else 0. Trace: first
            // subscriber 1, same key again 0, one unsubscribe 0, the last unsubscribe 1, and a
            // further unsubscribe with nobody left 0.
            Assert.Equal(1, RequestStore.GetBest5ScripList(1, objScrip));
            Assert.Equal(0, RequestStore.GetBest5ScripList(1, objSame));
            Assert.Equal(0, RequestStore.GetBest5ScripList(2, objSame));
            Assert.True(RequestStore.IsScripExistinBest5ReqList(objScrip));
            Assert.Equal(1, RequestStore.GetBest5ScripList(2, objScrip));
            Assert.False(RequestStore.IsScripExistinBest5ReqList(objScrip));
            Assert.Equal(0, RequestStore.GetBest5ScripList(2, objScrip));
        }

        [Fact]
        public void TouchLineStartsAndStopsOnlyForTheFirstAndLastSubscriber()
        {
            ScripKey sk = new ScripKey { MktSegId = 1, Token = "880022" };
            // Touch lines follow the same rule. The returned list holds the scrips that must
            // actually be requested or stopped: one entry for the first subscriber and for the
            // last unsubscriber, and none otherwise, including an unsubscribe after the last.
            Assert.Single(RequestStore.GetTouchLineScripList(1, new List<ScripKey> { sk }));
            Assert.Empty(RequestStore.GetTouchLineScripList(1, new List<ScripKey> { new ScripKey { MktSegId = 1, Token = "880022" } }));
            Assert.Empty(RequestStore.GetTouchLineScripList(2, new List<ScripKey> { sk }));
            Assert.True(RequestStore.IsScripExistinTouchLineReqList(sk));
            Assert.Single(RequestStore.GetTouchLineScripList(2, new List<ScripKey> { sk }));
            Assert.False(RequestStore.IsScripExistinTouchLineReqList(sk));
            Assert.Empty(RequestStore.GetTouchLineScripList(2, new List<ScripKey> { sk }));
        }

        [Fact]
        public void ApiTouchLineCountsShareOneSubscriptionAndDropTheStoredReplyWithTheLast()
        {
            ScripKey sk = new ScripKey { MktSegId = 1, Token = "880033" };
            List<MultiTouchLineResponse_API> lstRepublished = new List<MultiTouchLineResponse_API>();
            object objRecipient = new object();
            // Only replies for this test's token are collected, so other scrips' messages on the
            // shared Messenger are ignored.
            Messenger.Default.Register<MultiTouchLineResponse_API>(objRecipient, r => { if (r.ScripKey.Token == "880033") lstRepublished.Add(r); });
            try
            {
                Assert.Single(RequestStore_API.GetTouchLineScripList(1, new List<ScripKey> { sk }));
                // A second subscriber sends nothing new. By now one reply for the scrip has been
                // republished on the Messenger, and the store holds a reply object for it.
                Assert.Empty(RequestStore_API.GetTouchLineScripList(1, new List<ScripKey> { new ScripKey { MktSegId = 1, Token = "880033" } }));
                Assert.Single(lstRepublished);
                Assert.NotNull(ResponseStore_API.GetTouchLineResponseObject(sk, "100"));

                Assert.Empty(RequestStore_API.GetTouchLineScripList(2, new List<ScripKey> { sk }));
                Assert.True(RequestStore_API.IsScripExistinTouchLineReqList(sk));
                // When the last subscriber leaves, the stored reply is dropped, so the lookup
                // below returns null.
                Assert.Single(RequestStore_API.GetTouchLineScripList(2, new List<ScripKey> { sk }));
                Assert.False(RequestStore_API.IsScripExistinTouchLineReqList(sk));
                Assert.Null(ResponseStore_API.GetTouchLineResponseObject(sk, "100"));
            }
            finally
            {
                // Unregistering stops this lambda from collecting replies in later tests.
                Messenger.Default.Unregister<MultiTouchLineResponse_API>(objRecipient);
            }
        }

        /// <summary>
        /// Builds one binary touch-line reply: 15 header bytes, then one 4-byte int per value.
        /// Bytes 7-8 hold the short 31037, bytes 9-10 the segment as a short and bytes 11-14 the
        /// token; bytes 0-6 stay zero. BitConverter writes in the machine's byte order. One value
        /// gives 15 + 4 = 19 bytes and sixteen give 79.
        /// </summary>
        static byte[] TouchLineReply(int intSegment, int intToken, params int[] intValues)
        {
            byte[] baMessage = new byte[15 + intValues.Length * 4];
            Buffer.BlockCopy(BitConverter.GetBytes((short)31037), 0, baMessage, 7, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((short)intSegment), 0, baMessage, 9, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(intToken), 0, baMessage, 11, 4);
            for (int i = 0; i < intValues.Length; i++)
                Buffer.BlockCopy(BitConverter.GetBytes(intValues[i]), 0, baMessage, 15 + i * 4, 4);
            return baMessage;
        }

        [Fact]
        public void BinaryLoginIsRefusedAtTheLicenceAndNothingLeavesTheSocket()
        {
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            LogCapture objLog = new LogCapture();
            Trace.Listeners.Add(objLog);
            try
            {
                SBSBinaryComm objComm = new SBSBinaryComm();
                // Channel id "2" opens the binary channel, whose login the log shows being
                // compressed and then stopped at the licence check.
                objComm.Initilize("127.0.0.1", intPort, "2");
                using (Socket objServer = objListener.AcceptSocket())
                {
                    // The connect completes asynchronously, so the test waits for its log line
                    // before checking state.
                    WaitFor(() => objLog.Text.ToString().Contains("SocketConnectCompleted"));
                    Assert.True(objComm.IsConnected);
                    string strLog = objLog.Text.ToString();
                    Assert.Contains("CompressData", strLog);
                    Assert.Contains("LicenseException", strLog);
                    // This gives any bytes that were about to be sent time to arrive; Available 0
                    // means the listener received none.
                    Thread.Sleep(200);
                    Assert.Equal(0, objServer.Available);
                }
            }
            finally
            {
                // Trace.Listeners is process-wide, so the capture is removed even when an
                // assertion fails.
                Trace.Listeners.Remove(objLog);
                objListener.Stop();
            }
        }

        [Fact]
        public void BinaryTouchLineReplyIsDeliveredAsTheStoredQuoteOfTheScrip()
        {
            BinaryCommUnderTest objComm = new BinaryCommUnderTest();
            ScripKey sk = new ScripKey { MktSegId = 1, Token = "880044" };
            List<MultiTouchLineResponse> lstDelivered = new List<MultiTouchLineResponse>();
            object objRecipient = new object();
            Messenger.Default.Register<MultiTouchLineResponse>(objRecipient, r => { if (r.Scrip.Token == "880044") lstDelivered.Add(r); });
            try
            {
                // Not asked for: nothing is delivered.
                objComm.Process(TouchLineReply(1, 880044, 10150));
                // A reply for a scrip that is not in RequestStore's touch-line list is dropped.
                Assert.Empty(lstDelivered);

                RequestStore.GetTouchLineScripList(1, new List<ScripKey> { sk });
                // Replies update this stored object; DecimalLocator 100 makes integer prices read
                // as hundredths.
                MultiTouchLineResponse objStored = ResponseStore.GetTouchLineResponseObject(sk);
                objStored.DecimalLocator = 100;
                // With DecimalLocator 100, 10150 gives LTP 101.50, 10140 gives BuyPrice 101.40 and
                // 10000 gives ClosePrice 100.00. PercNetChange is (101.50 - 100.00) / 100.00 x 100
                // = 1.50. The values 25, 60 and 123456 stay plain counts: LTQ, SellQty and Volume.
                objComm.Process(TouchLineReply(1, 880044, 10150, 25, 40, 10140, 60, 10160, 10000, 10010, 10200, 9990, 123456, 10100, 900, 800, 12000, 8000));

                MultiTouchLineResponse objResponse = Assert.Single(lstDelivered);
                // The delivered message is the stored object updated in place, not a new one.
                Assert.Same(objStored, objResponse);
                Assert.Equal(1, objResponse.Scrip.MktSegId);
                Assert.Equal(101.50m, objResponse.LTP);
                Assert.Equal(25, objResponse.LTQ);
                Assert.Equal(101.40m, objResponse.BuyPrice);
                Assert.Equal(60, objResponse.SellQty);
                Assert.Equal(100.00m, objResponse.ClosePrice);
                Assert.Equal(123456, objResponse.Volume);
                Assert.Equal(1.50m, objResponse.PercNetChange);
            }
            finally
            {
                Messenger.Default.Unregister<MultiTouchLineResponse>(objRecipient);
                // Unsubscribing keeps the token out of the static list for later tests.
                RequestStore.GetTouchLineScripList(2, new List<ScripKey> { sk });
            }
        }
    }
}
