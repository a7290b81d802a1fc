/*
 * Runs a framed, compressed binary socket channel for market data. Outgoing requests are built by
 * SBSBinaryParser, compressed and prefixed with a five-digit ASCII length. Incoming bytes are
 * reassembled into frames, decompressed and split into inner length-prefixed messages. Each inner
 * message is parsed on a thread-pool thread and published through the MVVM Light Messenger. When
 * isolated storage is off, touch-line and best-five subscribe requests first fetch decimal
 * settings through an asynchronous WCF call, wait in a dictionary keyed by a Random instance, and
 * are sent from the completion handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using IxtaVel.Trading.SLAPIReference;
using IxtaVel.Trading.TradingWCF;
using Xceed.Compression.Formats;
using System.Net.Sockets;
using System.Threading;

namespace IxtaVel.Trading
{
    public class SBSBinaryComm : SocketComm
    {
        /// <summary>
        /// Set by Initilize; both the packet handlers and the request builders use it, so Initilize
        /// must run before anything else.
        /// </summary>
        protected SBSBinaryParser objSBSParser = null;
        /// <summary>
        /// Holds the most recent correlation token. A new Random is created for each pending
        /// decimal lookup and passed as the WCF user state, so the completion handler can find its
        /// waiting request.
        /// </summary>
        private Random key;
        /// <summary>
        /// Best-five subscribe requests waiting for their decimal lookup, keyed by token. Random
        /// does not override Equals, so keys match by reference and each new instance is a distinct
        /// key. The dictionary is created on first use, and its entry is removed once the request
        /// is sent.
        /// </summary>
        private Dictionary<Random, BestFiveRequest> dicBestFiveRequest { get; set; }
        /// <summary>
        /// Touch-line scrip lists waiting for their decimal lookup, keyed by Random token in the
        /// same way as dicBestFiveRequest.
        /// </summary>
        private Dictionary<Random, List<ScripKey>> dicTouchLineRequest { get; set; }
        public override void Initilize(string strHostName, int intPort, string strChannelId)
        {
            try
            {
                // Stores the connection settings in inherited fields before connecting. The lock
                // and the parser are also created here, ahead of SocketConnect, because packet
                // processing and the login request both use the parser.
                strSocketHostAddress = strHostName;
                intSocketPort = intPort;
                ChannelId = strChannelId;
                objLockSocketData = new object();
                objSBSParser = new SBSBinaryParser();
                SocketConnect();
            }
            catch (Exception)
            {
                throw;
            }

        }

        protected override void SendMessage(byte[] byteData)
        {
            try
            {
                // The inherited buffer list is cleared before every send, so each
                // SocketAsyncEventArgs carries exactly one framed message.
                lstSocketData.Clear();
                baDataToSend = null;
                // When the socket is not connected, the message is dropped without error.
                if (IsConnected)
                {
                    objSendEventArgs = new System.Net.Sockets.SocketAsyncEventArgs();
                    objSendEventArgs.RemoteEndPoint = objEndPoint;
                    // Compresses the payload and adds the length header. If framing fails, the
                    // ArraySegment constructor gets null and throws ArgumentNullException, which
                    // is rethrown here.
                    baDataToSend = AddPacketLength(byteData);
                    lstSocketData.Add(new ArraySegment<byte>(baDataToSend));
                    objSendEventArgs.BufferList = lstSocketData;
                    objSocketConnect.SendAsync(objSendEventArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Reassembles frames from a stream that may split or merge them. Each frame is a five-byte
        /// ASCII decimal length followed by that many compressed bytes. An incomplete frame is kept
        /// in baOldData and placed ahead of the next chunk. A non-numeric header makes
        /// Convert.ToInt32 throw, and that exception is rethrown to the caller.
        /// </summary>
        protected override void HandleCompressedData(byte[] baRawData)
        {

            int intLengthHeaderSize = 5;
            byte[] baTemp;
            string strSize;
            int intDataStoreSize;
            int intMessageSize;
            byte[] byteOneMessage;
            byte[] baUncompressed;
            int i = 0;
            try
            {
                // Prepends bytes left over from the previous call. For example, a leftover "001"
                // followed by new data "20…" gives the header "00120", which is 120 bytes of
                // payload.
                if (baOldData != null && baOldData.Length > 0)
                {
                    baTemp = null;
                    baTemp = new byte[baOldData.Length + baRawData.Length];

                    Buffer.BlockCopy(baOldData, 0, baTemp, 0, baOldData.Length);
                    Buffer.BlockCopy(baRawData, 0, baTemp, baOldData.Length, baRawData.Length);

                    baRawData = baTemp;
                    baTemp = null;

                }

                while (true)
                {

                    // Fewer than five bytes cannot hold a header, so they are kept for the next
                    // call.
                    if (baRawData.Length < intLengthHeaderSize)
                    {
                        baOldData = baRawData;
                        break;
                    }

                    baTemp = new byte[intLengthHeaderSize];
                    Buffer.BlockCopy(baRawData, 0, baTemp, 0, intLengthHeaderSize);

                    strSize = System.Text.Encoding.UTF8.GetString(baTemp, 0, baTemp.Length);
                    // For example, the header bytes "00120" give 120, so one full frame needs 125
                    // bytes.
                    intDataStoreSize = Convert.ToInt32(strSize);
                    
                    // A zero length ends processing of this buffer.
                    if (intDataStoreSize == 0) break;

                    // A negative length discards all buffered bytes.
                    if (intDataStoreSize < 0)
                    {
                        baOldData = null;
                        break;
                    }
                    
                    // The frame is not complete yet, so the whole buffer is kept and the method
                    // waits for more data.
                    if (baRawData.Length < (intDataStoreSize + intLengthHeaderSize))
                    {
                        baOldData = baRawData;
                        break;
                    }
                    
                    baOldData = null;

                    byteOneMessage = new byte[intDataStoreSize];
                    Buffer.BlockCopy(baRawData, intLengthHeaderSize, byteOneMessage, 0, intDataStoreSize);
                    // If decompression fails, processing stops. This frame and any bytes after it
                    // are dropped, and baOldData has already been cleared.
                    baUncompressed = GetUnCompressedBytes(byteOneMessage);
                    if (baUncompressed == null)
                        break;
                    
                    i = 0;

                    try
                    {
                        // The decompressed payload holds inner messages that use the same
                        // five-digit length prefix. For example, "00010" followed by 10 bytes
                        // moves i forward by 15.
                        while (i < baUncompressed.Length)
                        {
                            if (baUncompressed.Length - i < intLengthHeaderSize)
                                break;
                            baTemp = new byte[intLengthHeaderSize];
                            Buffer.BlockCopy(baUncompressed, i, baTemp, 0, intLengthHeaderSize);
                            strSize = System.Text.Encoding.UTF8.GetString(baTemp, 0, baTemp.Length);
                            intMessageSize = Convert.ToInt32(strSize);
                            // A negative length, or one longer than the bytes left, ends the inner
                            // loop for this frame. The outer loop still moves on to the next
                            // frame.
                            if (intMessageSize < 0 || intMessageSize > baUncompressed.Length - i - intLengthHeaderSize)
                                break;
                            // OneMessage is declared inside the loop, so each queued delegate
                            // captures its own array. Messages run on the thread pool, so the
                            // order in which they are processed is not guaranteed.
                            byte[] OneMessage = new byte[intMessageSize];
                            Buffer.BlockCopy(baUncompressed, i + intLengthHeaderSize, OneMessage, 0, intMessageSize);
                            i += intMessageSize + intLengthHeaderSize;
                            ThreadPool.QueueUserWorkItem(delegate(object objProcess) { ProcessPacketString(OneMessage); });
                        }


                    }
                    catch (Exception ex)
                    {

                    }

                    // If the buffer ended exactly at this frame, parsing stops. Otherwise the
                    // remaining bytes are copied and become the new buffer for the next pass.
                    if (baRawData.Length == (intDataStoreSize + intLengthHeaderSize))
                    {
                        break;
                    }
                    byte[] baNewData;
                    baNewData = new byte[baRawData.Length - (intDataStoreSize + intLengthHeaderSize)];
                    Buffer.BlockCopy(baRawData, (intDataStoreSize + intLengthHeaderSize), baNewData, 0, baRawData.Length - (intDataStoreSize + intLengthHeaderSize));
                    baRawData = baNewData;
                }


            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns the compressed bytes, or null after logging a failure. The license key is set on
        /// every call, just before compressing.
        /// </summary>
        private byte[] CompressData(byte[] byteData)
        {
            byte[] baCompressData = null;
            try
            {
                Licenser.LicenseKey = "<XCEED_LICENSE_KEY>";
                baCompressData = XceedCompressedStreamEx.Compress(byteData);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SocketComm.cs", "CompressData", ex);
            }
            return baCompressData;
        }
        /// <summary>
        /// Returns null after logging a failure. HandleCompressedData treats null as the signal to
        /// stop processing the current buffer.
        /// </summary>
        private byte[] GetUnCompressedBytes(byte[] bytPktData)
        {
            byte[] baUnCompressedData = null;
            try
            {
                baUnCompressedData = XceedCompressedStreamEx.Decompress(bytPktData);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SocketComm.cs", "DeCompressData", ex);
            }
            return baUnCompressedData;
        }

        /// <summary>
        /// Builds one outgoing frame as a five-digit ASCII length plus the compressed bytes. For
        /// example, 87 compressed bytes give the header "00087" and a 92-byte frame. The header can
        /// hold lengths up to 99999.
        /// </summary>
        private byte[] AddPacketLength(byte[] byteData)
        {
            byte[] baFinalBytes = null;
            try
            {
                byte[] baCompressedData = CompressData(byteData);
                int CompressedBytesLength = baCompressedData.Length;
                string strLength = Convert.ToString(CompressedBytesLength).PadLeft(5, '0');
                byte[] baHeaderBytes = new byte[5];
                baHeaderBytes = System.Text.Encoding.UTF8.GetBytes(strLength);
                baFinalBytes = new byte[CompressedBytesLength + 5];
                Buffer.BlockCopy(baHeaderBytes, 0, baFinalBytes, 0, baHeaderBytes.Length);
                Buffer.BlockCopy(baCompressedData, 0, baFinalBytes, 5, baCompressedData.Length);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SocketComm.cs", "AddPacketLength", ex);
                return null;
            }
            return baFinalBytes;
        }
        
        /// <summary>
        /// Runs on a thread-pool thread for each inner message. It reads a 16-bit function code at
        /// byte offset 7, in the machine's byte order, then hands the message to the matching
        /// parser method and publishes the result. Exceptions are logged and not rethrown, because
        /// an unhandled exception on a pool thread would end the process.
        /// </summary>
        private void ProcessPacketString(byte[] byteData)
        {
            
            try
            {
                int FunctionCode = BitConverter.ToInt16(byteData, 7);
                MostActiveResponse objMostActiveResponse;
                MostActiveResponse objMostActiveResponseByVolume;
                TopGainerResponse objTopGainerResponse;
                TopGainerResponse objTopLooserResponse;
                MultiTouchLineResponse objMWResponse;
                switch (FunctionCode)
                {
                    // Most cases publish only a non-null result. Messenger delivers these on the
                    // current pool thread, not the UI thread.
                    case 31037:

                        MultiTouchLineResponse objMTLResponse = objSBSParser.ProcessMultiTouchLineResponse(byteData);
                        if (objMTLResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objMTLResponse);
                        }
                        break;

                    case 7732:

                        MultiTouchLineResponse objGIResponse = objSBSParser.ProcessGlobalIndicesResponse(byteData);
                        if (objGIResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objGIResponse);
                        }
                        break;

                    case 7733:

                        MultiTouchLineResponse objGCResponse = objSBSParser.ProcessGlobalContractResponse(byteData);
                        if (objGCResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objGCResponse);
                        }
                        break;
                    // These four codes share one best-five parser. A parsed result is published as
                    // BestFiveResponse, and also as the MultiTouchLineResponse that
                    // ProcessBestFiveResponseForMW builds from it.
                    case 31073:
                    case 31074:
                    case 31075:
                    case 31094:
                        BestFiveResponse objBestFiveResponse = objSBSParser.ProcessBestFiveResponse(byteData);
                        if (objBestFiveResponse != null)
                        {
                            Messenger.Default.Send<BestFiveResponse>(objBestFiveResponse);
                            objMWResponse = objSBSParser.ProcessBestFiveResponseForMW(objBestFiveResponse);
                            if (objMWResponse != null)
                                Messenger.Default.Send<MultiTouchLineResponse>(objMWResponse);
                        }
                        break;

                    case 31250:
                        // The channel is reported as connected before the logon reply is parsed.
                        // The parsed response goes to ResponseStore without a null check.
                        OnChannelConnected(ChannelId);
                        OnlineResponse objLogonResponse = objSBSParser.ProcessLogonResponse(byteData, ChannelId);
                        ResponseStore.SendOnlineResponse(objLogonResponse);
                        break;

                    case 32516:
                        MultiTouchLineResponse objMiniMTLResponse = objSBSParser.ProcessMiniMultiTouchLineResponse(byteData);
                        if (objMiniMTLResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objMiniMTLResponse);
                        }
                        break;

                    case 32500:
                    case 32501:
                    case 32502:
                    case 32503:
                        // The function code is passed on so the parser can tell the four dynamic
                        // variants apart.
                        MultiTouchLineResponse objDynamicMTLResponse = objSBSParser.ProcessMultiTouchLineResponse_Dynamic(byteData, FunctionCode);
                        if (objDynamicMTLResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objDynamicMTLResponse);
                        }
                        break;

                    case 32515:
                        MultiTouchLineResponse objDynamicMiniMTLResponse = objSBSParser.ProcessMiniMultiTouchLineResponse_Dynamic(byteData);
                        if (objDynamicMiniMTLResponse != null)
                        {
                            Messenger.Default.Send<MultiTouchLineResponse>(objDynamicMiniMTLResponse);
                        }
                        break;

                    case 32504:
                    case 32505:
                    case 32506:
                    case 32507:
                        // Dynamic counterpart of the best-five cases, with the same two-step
                        // publish.
                        BestFiveResponse objDynamicBestFiveResponse = objSBSParser.ProcessBestFiveResponse_Dynamic(byteData, FunctionCode);
                        if (objDynamicBestFiveResponse != null)
                        {
                            Messenger.Default.Send<BestFiveResponse>(objDynamicBestFiveResponse);
                            objMWResponse = objSBSParser.ProcessBestFiveResponseForMW(objDynamicBestFiveResponse);
                            if (objMWResponse != null)
                                Messenger.Default.Send<MultiTouchLineResponse>(objMWResponse);
                        }
                        break;

                    case 30038:
                        // The flag is true here and false for 30041, so one parser method serves
                        // both. Publishing is moved to the UI thread.
                        objMostActiveResponseByVolume = objSBSParser.ProcessMostActiveResponse(byteData, true);
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            Messenger.Default.Send<MostActiveResponse>(objMostActiveResponseByVolume);
                        });
                        break;

                    case 30041:
                        objMostActiveResponse = objSBSParser.ProcessMostActiveResponse(byteData, false);
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            Messenger.Default.Send<MostActiveResponse>(objMostActiveResponse);
                        });
                        break;

                    case 30074:
                        // The flag is true for this code and false for 30077, which shares the
                        // same parser.
                        objTopGainerResponse = objSBSParser.ProcessTopGainerResponse(byteData, true);
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            Messenger.Default.Send<TopGainerResponse>(objTopGainerResponse);
                        });
                        break;

                    case 30077:
                        objTopLooserResponse = objSBSParser.ProcessTopGainerResponse(byteData, false);
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            Messenger.Default.Send<TopGainerResponse>(objTopLooserResponse);
                        });
                        break;

                    // The status screens rebuild their lists from the master store, so it is
                    // filled and sent on the UI thread.
                    case 31251:
                        List<MktStatusResponse> lstMktStatus = TradingMethods.ReturnMktStatusList(objSBSParser.ProcessMktStatusResponse(byteData));
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            SendStatus(lstMktStatus);
                        });
                        break;

                    case 31252:
                        // The parsed list is captured by the closure and passed to
                        // SendAuctionStatus on the UI thread.
                        List<AuctionStatusResponse> lstAuctionStatus = objSBSParser.ProcessAuctionStatusResponse(byteData);
                        DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                        {
                            SendAuctionStatus(lstAuctionStatus);
                        });
                        break;

                    case 31038:
                        // Published straight from the pool thread, with no null check on the
                        // parsed result.
                        Messenger.Default.Send<TradeTickerResponse>(objSBSParser.ProcessTradeTickerResponse(byteData));
                        break;

                    case 31253:
                        Messenger.Default.Send<ExchnageStatisticsResponse>(objSBSParser.ProcessExchStatisticsResponse(byteData));
                        break;


                    // Unknown function codes are ignored.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SocketComm.cs", "ProcessPacketString ->", ex);
            }
        }
        #region SocketLoginData

        protected override void HandleLoginRequest()
        {

            try
            {
                // Builds the login packet with the parser and sends it through the normal
                // compressed framing.
                SendMessage(objSBSParser.CreateLoginRequest());
            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion

        #region MarketWatchRequest

        /// <summary>
        /// Subscribes or unsubscribes touch-line quotes. When isolated storage is off and
        /// OperationType is 1, decimal settings are fetched first, and sending happens only when
        /// that call completes. Other operation types first drop the cached touch-line decimal
        /// entries for these scrips and then send straight away.
        /// </summary>
        public override void HandleTouchLineRequest(MultiTouchLineRequest objMultiTLRequest)
        {
            try
            {
                List<ScripKey> lstScripList = new List<ScripKey>();
                // With BypassRequestStore set, the caller's list is used as it is. Otherwise the
                // list returned by RequestStore for this operation type is used.
                if (objMultiTLRequest.BypassRequestStore)
                    lstScripList = objMultiTLRequest.ScripList;
                else
                    lstScripList = RequestStore.GetTouchLineScripList(objMultiTLRequest.OperationType, objMultiTLRequest.ScripList);
                
                // With isolated storage on, no decimal lookup is made. An empty list is handled by
                // the batching method, which sends nothing.
                if(ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                    HandleTouchLineRequestOnDecLoaded(lstScripList, objMultiTLRequest.OperationType);

                else if (lstScripList.Count > 0)
                {
                    if (objMultiTLRequest.OperationType == 1)
                    {
                        key = new Random();
                        if (dicTouchLineRequest == null)
                          dicTouchLineRequest = new Dictionary<Random, List<ScripKey>>();

                        // The list waits under its token until
                        // client_GetScripDecimalLocatorForMTLCompleted sends it.
                        dicTouchLineRequest.Add(key, lstScripList);
                        GetScripDecimalLocatorForMTL(lstScripList, key);
                    }
                    else
                    {
                        foreach (var scip in lstScripList)
                        {
                            // If the cache does not exist, there is nothing to remove.
                            if (ResponseStore.TouchLineDecLocator == null)
                                break;
                            // Compares the cached key's MapMktSegId with the scrip's MktSegId, and
                            // the tokens. At most one matching entry is removed per scrip.
                            var value = ResponseStore.TouchLineDecLocator.FirstOrDefault(a => a.Key.MapMktSegId == scip.MktSegId && a.Key.Token == scip.Token);
                           
                            if(value.Key != null)
                               ResponseStore.TouchLineDecLocator.Remove(value.Key);    
                        }

                        HandleTouchLineRequestOnDecLoaded(lstScripList, objMultiTLRequest.OperationType);
                    }    
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Splits the list into batches of intScripBatchCount and sends each one. For example, with
        /// a batch size of 50, 120 scrips go out as batches of 50, 50 and 20. A list no longer than
        /// the batch size is sent in one request, and an empty list sends nothing.
        /// </summary>
        public void HandleTouchLineRequestOnDecLoaded(List<ScripKey> ScripList, int OperationType)
        {
            try
            {
                List<ScripKey> lstScripList = ScripList;
                int intOperationType = OperationType;

                if (lstScripList.Count > intScripBatchCount)
                {
                    int intBatchCount = 0;
                    List<ScripKey> lstTempScrip = new List<ScripKey>();
                    for (int i = 0; i < lstScripList.Count; i++)
                    {
                        intBatchCount++;
                        lstTempScrip.Add(lstScripList[i]);
                        if (intBatchCount == intScripBatchCount)
                        {
                            intBatchCount = 0;
                            SendTouchLineRequest(intOperationType, lstTempScrip);
                            // A new list is started for each batch instead of being cleared, so a
                            // list already passed to the parser is not changed afterwards.
                            lstTempScrip = new List<ScripKey>();
                        }
                    }
                    if (lstTempScrip.Count > 0)
                        SendTouchLineRequest(intOperationType, lstTempScrip);

                }
                else
                {
                    if (lstScripList.Count > 0)
                        SendTouchLineRequest(intOperationType, lstScripList);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// The parser may return several packets for one batch. Each is sent as its own framed
        /// message, and an empty result sends nothing.
        /// </summary>
        private void SendTouchLineRequest(int intOperationType, List<ScripKey> lstScripBatch)
        {
            List<byte[]> butSeries;
            butSeries = objSBSParser.CreateTouchLineRequest(intOperationType, lstScripBatch);
            if (butSeries.Count > 0)
            {
                foreach (byte[] baRequest in butSeries)
                {
                    SendMessage(baRequest);
                }
            }
        }

        /// <summary>
        /// Builds the lookup string from segment and token pairs, then adds the template id. For
        /// example, two scrips give "1=1$7=22|1=3$7=500|5015=" followed by User.SITemplateId. A new
        /// WCF client is created per call, and the key comes back as e.UserState.
        /// </summary>
        private void GetScripDecimalLocatorForMTL(List<ScripKey> lstScripList, Random key)
        {
            StringBuilder Request = new StringBuilder();
            foreach (ScripKey objScrip in lstScripList)
            {
                Request.Append("1=" + objScrip.MktSegId);
                Request.Append("$");
                Request.Append("7=" + objScrip.Token);
                Request.Append("|");
            }
            Request.Append(5015 + "=" + User.SITemplateId);
            TradingWCFClient dataClient = new TradingWCFClient();
            dataClient.GetScripDecimalLocatorCompleted +=
                new System.EventHandler<GetScripDecimalLocatorCompletedEventArgs>(client_GetScripDecimalLocatorForMTLCompleted);
            
            dataClient.GetScripDecimalLocatorAsync(Request.ToString(), User.OCToken, User.OCTransactionId, key);
        }

        /// <summary>
        /// The response is split on '#' into records, each split on '|'. Field 0 is the segment,
        /// field 1 the token and field 3 the decimal setting. A record with fewer than 4 fields
        /// is skipped. On a failed or empty response nothing is stored, but the scrip list is still
        /// sent and removed from dicTouchLineRequest.
        /// </summary>
        void client_GetScripDecimalLocatorForMTLCompleted(object sender, GetScripDecimalLocatorCompletedEventArgs e)
        {
            // e.Result is read only after checking e.Error, because reading Result on a failed
            // call throws.
            if (e.Error == null && e.Result.ResponseStatus && !string.IsNullOrEmpty(e.Result.ResponseString))
            {
                if (ResponseStore.TouchLineDecLocator == null)
                    ResponseStore.TouchLineDecLocator = new Dictionary<ScripKey, string>();

                string strResponseString = e.Result.ResponseString;
                string[] strResponseStrAr = strResponseString.Split('#');
                foreach (var response in strResponseStrAr)
                {
                    var res = response.Split('|');
                    if (res.Length < 4)
                        continue;
                    var key = new ScripKey();
                    key.MktSegId = Convert.ToInt32(res[0]);
                    key.Token = res[1];
                    // A record is added only when no cached key already matches its MapMktSegId
                    // and token, so repeated lookups do not add duplicates.
                    var val = ResponseStore.TouchLineDecLocator.FirstOrDefault(a => a.Key.MapMktSegId == Convert.ToInt32(res[0]) && a.Key.Token == res[1]);
                    if (val.Key == null || !ResponseStore.TouchLineDecLocator.Keys.Contains(val.Key))
                        ResponseStore.TouchLineDecLocator.Add(key, res[3]);
                }
            }

            // Runs whatever the outcome, with operation type 1, and then removes the pending
            // entry.
            HandleTouchLineRequestOnDecLoaded(dicTouchLineRequest[(e.UserState as Random)], 1);
            dicTouchLineRequest.Remove(e.UserState as Random);
        }

        public override void HandleBestFiveRequest(BestFiveRequest objBestFiveRequest)
        {
            try
            {
                // Same split as touch-line: with isolated storage on, the request goes straight
                // on. Otherwise a subscribe (operation type 1) waits for a decimal lookup, and any
                // other type first removes the cached entry for the scrip.
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    HandleBestFiveRequestOnDecLoaded(objBestFiveRequest);
                }
                else
                {
                    if (objBestFiveRequest.OperationType == 1)
                    {
                        key = new Random();
                        if (dicBestFiveRequest == null)
                            dicBestFiveRequest = new Dictionary<Random, BestFiveRequest>();

                        // The request waits under its token until
                        // client_GetScripDecimalLocatorForB5Completed sends it.
                        dicBestFiveRequest.Add(key, objBestFiveRequest);
                        GetScripDecimalLocatorForB5(objBestFiveRequest.Scrip.ScripDet.MktSegId.ToString(), objBestFiveRequest.Scrip.ScripDet.Token, key);
                    }
                    else
                    {
                        if (ResponseStore.B5DecLocator != null)
                        {
                            var value = ResponseStore.B5DecLocator.FirstOrDefault(a => a.Key.MapMktSegId == objBestFiveRequest.Scrip.ScripDet.MktSegId && a.Key.Token == objBestFiveRequest.Scrip.ScripDet.Token);
                            if (value.Key != null)
                                ResponseStore.B5DecLocator.Remove(value.Key);
                        }

                        HandleBestFiveRequestOnDecLoaded(objBestFiveRequest);
                    }
                }    
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// When User.LoginMode is 1, the request is always sent. Otherwise it is sent only when the
        /// store status is 1; the status comes from RequestStore, or is 1 when the store is
        /// bypassed. If the status is not 1, a subscribe republishes the cached response instead,
        /// and other operation types send nothing.
        /// </summary>
        public void HandleBestFiveRequestOnDecLoaded(BestFiveRequest objBestFiveRequest)
        {
            try
            {
                int intStoreStatus = 1;
                if (!objBestFiveRequest.BypassRequestStore)
                    intStoreStatus = RequestStore.GetBest5ScripList(objBestFiveRequest.OperationType, objBestFiveRequest.Scrip);
                if (User.LoginMode == 1)
                {
                   SendMessage(objSBSParser.CreateBestFiveRequest(objBestFiveRequest));
                }
                else
                {
                    if (intStoreStatus == 1)
                    {
                        SendMessage(objSBSParser.CreateBestFiveRequest(objBestFiveRequest));
                    }
                    else
                    {
                        if (objBestFiveRequest.OperationType == 1)
                            BroadcastOldBest5Response(objBestFiveRequest);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the same request format as the touch-line lookup, but for a single scrip, for
        /// example "1=1$7=22|5015=" followed by the template id.
        /// </summary>
        private void GetScripDecimalLocatorForB5(string strMktSegId, string strToken, Random key)
        {
            StringBuilder Request = new StringBuilder();
            Request.Append("1=" + strMktSegId);
            Request.Append("$");
            Request.Append("7=" + strToken);
            Request.Append("|");
            Request.Append(5015 + "=" + User.SITemplateId);
            TradingWCFClient dataClient = new TradingWCFClient();
            dataClient.GetScripDecimalLocatorCompleted +=
                new System.EventHandler<GetScripDecimalLocatorCompletedEventArgs>(client_GetScripDecimalLocatorForB5Completed);

            dataClient.GetScripDecimalLocatorAsync(Request.ToString(), User.OCToken, User.OCTransactionId, key);
        }

        /// <summary>
        /// Expects a single '|' record with field 3 as the decimal setting. A failed, empty or
        /// short response stores nothing, and the waiting request is still sent.
        /// </summary>
        void client_GetScripDecimalLocatorForB5Completed(object sender, GetScripDecimalLocatorCompletedEventArgs e)
        {
            if (ResponseStore.B5DecLocator == null)
                ResponseStore.B5DecLocator = new Dictionary<ScripKey, string>();

            // e.Result is read only when there is no error. A null or empty string splits into one
            // empty field, so nothing is stored.
            string strResponseString = (e.Error == null && e.Result.ResponseStatus) ? e.Result.ResponseString : null;
            var res = (strResponseString ?? string.Empty).Split('|');
            if (res.Length > 3)
            {
                var key = new ScripKey();
                key.MktSegId = Convert.ToInt32(res[0]);
                key.Token = res[1];
                var val = ResponseStore.B5DecLocator.FirstOrDefault(a => a.Key.MapMktSegId == key.MktSegId && a.Key.Token == key.Token);
                if (val.Key == null || !ResponseStore.B5DecLocator.Keys.Contains(val.Key))
                    ResponseStore.B5DecLocator.Add(key, res[3]);
            }
            
            // Runs whatever the outcome, and then removes the pending entry.
            HandleBestFiveRequestOnDecLoaded(dicBestFiveRequest[(e.UserState as Random)]);
            dicBestFiveRequest.Remove(e.UserState as Random);
        }

        private void BroadcastOldBest5Response(BestFiveRequest objBestFiveRequest)
        {
            // Looks up the stored best-five response for this segment and token, with the flag
            // false. A non-empty segment becomes its integer value, otherwise -1.
            BestFiveResponse objBestFiveResponse = ResponseStore.GetBest5ResponseObject(new Scrip()
            {
                ScripDet = 
                {
                    MktSegId = objBestFiveRequest.Scrip.ScripDet.MktSegId.ToString() != string.Empty 
                                    ? Convert.ToInt32(objBestFiveRequest.Scrip.ScripDet.MktSegId) : -1,
                    Token = objBestFiveRequest.Scrip.ScripDet.Token 
                } 
            }, false);

            // Nothing is published when the store has no response for the scrip.
            if (objBestFiveResponse != null)
                Messenger.Default.Send<BestFiveResponse>(objBestFiveResponse);
        }

        #endregion
        #region IndexQuoteRequest

        public override void HandleIndexInfoRequest(IndexInfoRequest objIndexInfoRequest)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Batches the list in the same way as HandleTouchLineRequestOnDecLoaded and sends it
        /// through the touch-line packet builder. The isolated-storage flag and the decimal caches
        /// are not used.
        /// </summary>
        public override void HandleMoreIndicesInfoRequest(MoreIndicesInfoRequest objMoreIndicesInfoRequest)
        {
            try
            {
                List<ScripKey> lstScripList = new List<ScripKey>();
                // With BypassRequestStore set, the caller's list is used as it is. Otherwise the
                // list comes from RequestStore for this operation type.
                if (objMoreIndicesInfoRequest.BypassRequestStore)
                    lstScripList = objMoreIndicesInfoRequest.ScripList;
                else
                    lstScripList = RequestStore.GetMoreIndicesScripList(objMoreIndicesInfoRequest.OperationType, objMoreIndicesInfoRequest.ScripList);

                int intOperationType = objMoreIndicesInfoRequest.OperationType;
                if (lstScripList.Count > intScripBatchCount)
                {
                    int intBatchCount = 0;
                    List<ScripKey> lstTempScrip = new List<ScripKey>();

                    for (int i = 0; i < lstScripList.Count; i++)
                    {
                        intBatchCount++;
                        lstTempScrip.Add(lstScripList[i]);
                        if (intBatchCount == intScripBatchCount)
                        {
                            intBatchCount = 0;
                            SendTouchLineRequest(intOperationType, lstTempScrip);
                            lstTempScrip = new List<ScripKey>();
                        }
                    }
                    if (lstTempScrip.Count > 0)
                    {
                        SendTouchLineRequest(intOperationType, lstTempScrip);
                    }

                }
                else
                {
                    if (lstScripList.Count > 0)
                        SendTouchLineRequest(intOperationType, lstScripList);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void HandleIndexDetailsRequest(IndexDetailRequest objIndexDetailRequest)
        {
            try
            {
                // Each of these handlers builds one packet with the parser and sends it framed.
                // Replies arrive through ProcessPacketString.
                SendMessage(objSBSParser.CreateIndexDetailsRequest(objIndexDetailRequest));
            }
            catch (Exception)
            {
                throw;
            }

        }

        public override void HandleMostActiveRequest(MostActiveRequest objMostActiveRequest)
        {
            try
            {
                SendMessage(objSBSParser.CreateMostActiveRequest(objMostActiveRequest));
            }
            catch (Exception)
            {
                throw;
            }

        }

        public override void HandleTopGainerRequest(TopGainerRequest objTopGainerRequest)
        {
            try
            {
                SendMessage(objSBSParser.CreateTopGainerRequest(objTopGainerRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
