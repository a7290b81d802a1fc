/*
 * Serves as the abstract base for a socket channel: each Handle method builds a wire message from
 * a typed request through the parser held in objOCParser and passes it to a SendMessage overload.
 * The base class leaves every SendMessage overload empty, so nothing is sent unless a subclass
 * overrides it. Touch line, more indices and trade ticker requests split their scrip lists into
 * batches no larger than intScripBatchCount. Connection changes are reported through four events.
 * Socket, market and auction status go out over the MVVM Light default Messenger. A subclass must
 * set the parser before any request is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.API;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Comm class holds the Delegates and Events, Socket Connection
    /// Related information.
    /// </summary>
    public abstract class Comm
    {
        #region Events and Delegates

        /// <summary>
        /// Each of the four delegate and event pairs carries only the channel id, and the matching
        /// protected On method below raises it.
        /// </summary>
        public delegate void ChannelConnected(string sChannelId);
        public event ChannelConnected evtChannelConnected;

        public delegate void ChannelDisconnected(string sChannelId);
        public event ChannelDisconnected evtChannelDisconnected;

        public delegate void HandleAutoRefresh(string channelId);
        public event HandleAutoRefresh evtHandleAutoRefresh;

        public delegate void ChannelConnectionFailed(string sChannelId);
        public event ChannelConnectionFailed evtChannelConnectionFailed;

        /// <summary>
        /// Raising goes through these virtual methods, which a subclass may override. The null
        /// check means that with no subscriber the call does nothing.
        /// </summary>
        protected virtual void OnChannelConnected(string strChannelId)
        {
            if (evtChannelConnected != null)
            {
                evtChannelConnected(strChannelId);
            }
        }

        protected virtual void OnChannelDisconnected(string strChannelId)
        {
            if (evtChannelDisconnected != null)
            {
                evtChannelDisconnected(strChannelId);
            }
        }

        protected virtual void OnHandleAutoRefresh(string strChannelId)
        {
            if (evtHandleAutoRefresh != null)
            {
                evtHandleAutoRefresh(strChannelId);
            }
        }

        protected virtual void OnChannelConnectionFailed(string strChannelId)
        {
            if (evtChannelConnectionFailed != null)
            {
                evtChannelConnectionFailed(strChannelId);
            }
        }
        #endregion


        /// <summary>
        /// Upper bound on scrips per outgoing message in the batched requests, read from
        /// ConfigManager once when the instance is constructed.
        /// </summary>
        protected int intScripBatchCount = ConfigManager.SCRIPS_BATCH_COUNT;
        /// <summary>
        /// One status instance is shared by every PublishSocketStatus call, which overwrites its
        /// Status before each send.
        /// </summary>
        protected SocketStatusMessage objSocketStatusMessage = new SocketStatusMessage();

        protected string strMsgCodeKeyToCheck = "|64=";

        /// <summary>
        /// Starts null, and Parser returns it unchanged. Every Handle method and HandleLoginRequest
        /// call through Parser, so a subclass must assign this before the first request, or the
        /// call throws.
        /// </summary>
        protected OCParser objOCParser = null;

        /// <summary>
        /// Backing fields for ChannelId and IsConnected. Both setters are public, and no code in
        /// this class changes these values itself.
        /// </summary>
        protected string strSocketChannelId = string.Empty;
        protected bool bIsSocketConnected = false;
        /// <summary>
        /// Written into the order entry log line by HandleOrderEntryRequest.
        /// </summary>
        private string _InstanceID;

        public string InstanceID
        {
            get { return _InstanceID; }
            set { _InstanceID = value; }
        }

        public OCParser Parser
        {
            get { return objOCParser; }
        }


        public string ChannelId
        {
            get
            {
                return strSocketChannelId;
            }

            set
            {
                strSocketChannelId = value;
            }
        }

        public bool IsConnected
        {
            get
            {
                return bIsSocketConnected;
            }

            set
            {
                bIsSocketConnected = value;
            }
        }

        /// <summary>
        /// The three SendMessage overloads do nothing in this class. Batched scrip requests pass
        /// true for bSendOnThread, and the other requests use a one-argument overload.
        /// </summary>
        protected virtual void SendMessage(byte[] byteData) { }

        protected virtual void SendMessage(string strPacketMessage) { }

        protected virtual void SendMessage(string strPacketMessage, bool bSendOnThread) { }

        /// <summary>
        /// Writes the status into the shared message object, then sends it to Messenger recipients
        /// registered for SocketStatusMessage.
        /// </summary>
        protected void PublishSocketStatus(string strStatus)
        {
            objSocketStatusMessage.Status = strStatus;
            Messenger.Default.Send<SocketStatusMessage>(objSocketStatusMessage);
        }

        /// <summary>
        /// Does nothing here. An override handles incoming response strings.
        /// </summary>
        protected virtual void ProcessPacketString(string strResponsePacket)
        {
        }

        /// <summary>
        /// Each entry is stored through TradingMethods before it is broadcast, one message per
        /// entry. An empty list sends nothing.
        /// </summary>
        protected void SendStatus(List<MktStatusResponse> objStatus)
        {
            foreach (MktStatusResponse m in objStatus)
            {
                TradingMethods.FillMasterMktStatusStore(m);
                Messenger.Default.Send<MktStatusResponse>(m);
            }
        }

        /// <summary>
        /// Uses the same order as SendStatus: each auction status is stored first, then broadcast.
        /// </summary>
        protected void SendAuctionStatus(List<AuctionStatusResponse> objStatus)
        {
            foreach (AuctionStatusResponse a in objStatus)
            {
                TradingMethods.FillMasterAuctionStatusStore(a);
                Messenger.Default.Send<AuctionStatusResponse>(a);
            }
        }
        /// <summary>
        /// Builds the login message through the parser and sends it with a one-argument overload.
        /// </summary>
        protected virtual void HandleLoginRequest()
        {
            SendMessage(Parser.CreateLoginRequest());
        }

        /// <summary>
        /// Picks the scrips to request, then sends them in batches. With BypassRequestStore set,
        /// the caller's list is used as is; otherwise RequestStore filters it by operation type. If
        /// that leaves nothing and User.LoginMode is 1, the full caller list is used instead. An
        /// empty final list sends no message.
        /// </summary>
        public virtual void HandleTouchLineRequest(MultiTouchLineRequest objMultiTLRequest)
        {
            try
            {
                List<ScripKey> lsFinalScripList = new List<ScripKey>();

                if (objMultiTLRequest.BypassRequestStore)
                    lsFinalScripList = objMultiTLRequest.ScripList;
                else
                    lsFinalScripList = RequestStore.GetTouchLineScripList(objMultiTLRequest.OperationType, objMultiTLRequest.ScripList);

                if (lsFinalScripList.Count == 0 && User.LoginMode == 1)
                    lsFinalScripList = objMultiTLRequest.ScripList;

                int iOperationType = objMultiTLRequest.OperationType;
                // Example: with a batch count of 3 and 7 scrips, messages go out with 3, then 3,
                // then the 1 left over. With exactly 3 scrips the else branch sends a single
                // message holding all 3.
                if (lsFinalScripList.Count > intScripBatchCount)
                {
                    int itempIndex = 0;
                    List<ScripKey> lstScrip = new List<ScripKey>();
                    for (int iIndex = 0; iIndex < lsFinalScripList.Count; iIndex++)
                    {
                        itempIndex++;
                        lstScrip.Add(lsFinalScripList[iIndex]);
                        // When a batch fills, it is sent and a new list is started rather than the
                        // old one cleared, so this loop never modifies a list after handing it to
                        // the parser.
                        if (itempIndex == intScripBatchCount)
                        {
                            itempIndex = 0;
                            SendMessage(Parser.CreateTouchLineRequest(iOperationType, lstScrip), true);
                            lstScrip = new List<ScripKey>();
                        }
                    }
                    // Sends the partial last batch. This is skipped when the count divides evenly
                    // by the batch size.
                    if (lstScrip.Count > 0)
                    {
                        SendMessage(Parser.CreateTouchLineRequest(iOperationType, lstScrip), true);
                    }
                }
                else
                {
                    if (lsFinalScripList.Count > 0)
                        SendMessage(Parser.CreateTouchLineRequest(iOperationType, lsFinalScripList), true);
                }
            }
            catch (Exception)
            {
                // Rethrows the exception with its original stack trace. The same catch pattern
                // recurs in most Handle methods below.
                throw;
            }
        }

        /// <summary>
        /// Decides whether to ask the server for best-five data or replay a cached answer.
        /// chkScripReq starts at 1, so a bypassed request is always sent; otherwise RequestStore
        /// decides. In login mode 1 the request is sent whatever the store returned. In other
        /// modes, a result other than 1 sends nothing, and only for operation type 1 does it
        /// republish the cached response.
        /// </summary>
        public virtual void HandleBestFiveRequest(BestFiveRequest objBestFiveRequest)
        {
            try
            {
                int chkScripReq = 1;

                if (!objBestFiveRequest.BypassRequestStore)
                    chkScripReq = RequestStore.GetBest5ScripList(objBestFiveRequest.OperationType, objBestFiveRequest.Scrip);

                if (User.LoginMode == 1)
                    SendMessage(Parser.CreateBestFiveRequest(objBestFiveRequest));
                else
                {
                    if (chkScripReq == 1)
                    {
                        SendMessage(Parser.CreateBestFiveRequest(objBestFiveRequest));
                    }
                    else
                    {
                        if(objBestFiveRequest.OperationType == 1)
                            BroadcastOldBest5Response(objBestFiveRequest);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a lookup key from the request's segment and token. It then publishes the cached
        /// best-five response and the cached trade execution range response, each only if the
        /// lookup finds one.
        /// </summary>
        private void BroadcastOldBest5Response(BestFiveRequest objBestFiveRequest)
        {
            /*To Get the old resp. from Dictionary*/ 
            Scrip sc = new Scrip();
            // An empty segment string maps to -1. Any other value is converted with
            // Convert.ToInt32.
            sc.ScripDet.MktSegId = objBestFiveRequest.Scrip.ScripDet.MktSegId.ToString() != string.Empty ? Convert.ToInt32(objBestFiveRequest.Scrip.ScripDet.MktSegId) : -1;
            sc.ScripDet.Token = objBestFiveRequest.Scrip.ScripDet.Token;
            BestFiveResponse objBest5Resp = ResponseStore.GetBest5ResponseObject(sc, false);
            
            if (objBest5Resp != null)
                Messenger.Default.Send<BestFiveResponse>(objBest5Resp);

            TradeExecutionRangeResponse objTERespArgs = ResponseStore.GetTERResponseObject(sc.ScripDet);
            // The trade execution range response is published only when it is found and also
            // carries a Scrip.
            if (objTERespArgs != null && objTERespArgs.Scrip != null)
                Messenger.Default.Send<TradeExecutionRangeResponse>(objTERespArgs);
        }

        public virtual void HandleIndexInfoRequest(IndexInfoRequest objIndexInfoRequest)
        {
            try
            {
                SendMessage(Parser.CreateIndexInfoRequest(objIndexInfoRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same selection and batching as HandleTouchLineRequest, but without the
        /// login-mode fallback, so an empty list from RequestStore sends nothing.
        /// </summary>
        public virtual void HandleMoreIndicesInfoRequest(MoreIndicesInfoRequest objMoreIndicesInfoRequest)
        {
            try
            {
                List<ScripKey> lsFinalScripList = new List<ScripKey>();

                if (objMoreIndicesInfoRequest.BypassRequestStore)
                    lsFinalScripList = objMoreIndicesInfoRequest.ScripList;
                else
                    lsFinalScripList = RequestStore.GetMoreIndicesScripList(objMoreIndicesInfoRequest.OperationType, objMoreIndicesInfoRequest.ScripList);

                int iOperationType = objMoreIndicesInfoRequest.OperationType;
                if (lsFinalScripList.Count > intScripBatchCount)
                {
                    int itempIndex = 0;
                    List<ScripKey> lstScrip = new List<ScripKey>();
                    for (int iIndex = 0; iIndex < lsFinalScripList.Count; iIndex++)
                    {
                        itempIndex++;
                        lstScrip.Add(lsFinalScripList[iIndex]);
                        if (itempIndex == intScripBatchCount)
                        {
                            itempIndex = 0;
                            SendMessage(Parser.CreateMoreIndicesInfoRequest(iOperationType, lstScrip), true);
                            lstScrip = new List<ScripKey>();
                        }
                    }
                    if (lstScrip.Count > 0)
                    {
                        SendMessage(Parser.CreateMoreIndicesInfoRequest(iOperationType, lstScrip), true);
                    }
                }
                else
                {
                    if (lsFinalScripList.Count > 0)
                        SendMessage(Parser.CreateMoreIndicesInfoRequest(iOperationType, lsFinalScripList), true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleIndexDetailsRequest(IndexDetailRequest objIndexDetailRequest)
        {
            try
            {
                SendMessage(Parser.CreateIndexDetailsRequest(objIndexDetailRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleMostActiveRequest(MostActiveRequest objMostActiveRequest)
        {
            try
            {
                SendMessage(Parser.CreateMostActiveRequest(objMostActiveRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleTopGainerRequest(TopGainerRequest objTopGainerRequest)
        {
            try
            {
                SendMessage(Parser.CreateTopGainerRequest(objTopGainerRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Logs the built order text with InstanceID and the current time to the OrderEntry log
        /// before the text is sent.
        /// </summary>
        public virtual void HandleOrderEntryRequest(OrderEntryRequest objOrderEntryRequest)
        {
            try
            {
                string strOERequest = Parser.CreateOrderEntryRequest(objOrderEntryRequest);
                LogManager.WriteLog("Comm.cs :: HandleOrderEntryRequest - " + strOERequest + " InstanceID : " + InstanceID + DateTime.Now.ToString(), "OrderEntry");
                SendMessage(strOERequest);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleSmartOrderRequest(SmartOrderRequest objSmartOrderRequest)
        {
            try
            {
                SendMessage(Parser.CreateSmartOrderRequest(objSmartOrderRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleMultiLegOrderEntryRequest(MultiLegOERequest objMultiLegOERequest)
        {
            try
            {
                SendMessage(Parser.CreateMultiLegOERequest(objMultiLegOERequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleExchStatisticsRequest(ExchnageStatisticsRequest objExchStatisticsRequest)
        {
            try
            {
                SendMessage(Parser.CreateExchStatisticsRequest(objExchStatisticsRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Batches like HandleTouchLineRequest, but always uses the caller's list directly, with no
        /// RequestStore filtering and no bypass check.
        /// </summary>
        public virtual void HandleTradeTickerRequest(TradeTickerRequest objTradeTickerRequest)
        {
            try
            {
                List<ScripKey> lsFinalScripList = new List<ScripKey>();

                lsFinalScripList = objTradeTickerRequest.ScripList;

                int iOperationType = objTradeTickerRequest.OperationType;
                if (lsFinalScripList.Count > intScripBatchCount)
                {
                    int itempIndex = 0;
                    List<ScripKey> lstScrip = new List<ScripKey>();
                    for (int iIndex = 0; iIndex < lsFinalScripList.Count; iIndex++)
                    {
                        itempIndex++;
                        lstScrip.Add(lsFinalScripList[iIndex]);
                        if (itempIndex == intScripBatchCount)
                        {
                            itempIndex = 0;
                            SendMessage(Parser.CreateTradeTickerRequest(iOperationType, lstScrip), true);
                            lstScrip = new List<ScripKey>();
                        }
                    }
                    if (lstScrip.Count > 0)
                    {
                        SendMessage(Parser.CreateTradeTickerRequest(iOperationType, lstScrip), true);
                    }
                }
                else
                {
                    if (lsFinalScripList.Count > 0)
                        SendMessage(Parser.CreateTradeTickerRequest(iOperationType, lsFinalScripList), true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleMarketStatusRequest(MarketStatusRequest objMarketStatusRequest)
        {
            try
            {
                SendMessage(Parser.CreateMarketStatusRequest(objMarketStatusRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleAuctionStatusRequest(AuctionStatusRequest objAuctionStatusRequest)
        {
            try
            {
                SendMessage(Parser.CreateAuctionStatusRequest(objAuctionStatusRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandleKeepAliveRequest(KeepAliveRequest objKeepAliveRequest)
        {
            try
            {
                SendMessage(Parser.CreateKeepAliveRequest());
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void HandlePositionConversionRequest(PositionConversionRequest objPositionConversionRequest)
        {
            try
            {
                SendMessage(Parser.CreatePositionConversionRequest(objPositionConversionRequest));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
