using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Counts how many screens hold each streaming subscription, so one server subscription is
    /// shared (as RequestStore_API does for the widgets), and hands the requests the screens send
    /// through the Messenger to the Comm joined by RegisterComm.
    /// </summary>
    public static class RequestStore
    {
        public static Dictionary<ScripKey, int> dcTouchLineScripList = new Dictionary<ScripKey, int>();
        public static Dictionary<ScripKey, int> dcMoreIndicesScripList = new Dictionary<ScripKey, int>();
        public static Dictionary<Scrip, int> dcBest5ScripList = new Dictionary<Scrip, int>();

        private static readonly object objRecipient = new object();
        private static Comm objRequestComm;

        /// <summary>
        /// Joins the requests the screens send to the Handle*Request methods of the given Comm; a
        /// Comm joined before is let go.
        /// </summary>
        public static void RegisterComm(Comm objComm)
        {
            UnregisterComm();
            objRequestComm = objComm;
            Messenger.Default.Register<MultiTouchLineRequest>(objRecipient, objComm.HandleTouchLineRequest);
            Messenger.Default.Register<BestFiveRequest>(objRecipient, objComm.HandleBestFiveRequest);
            Messenger.Default.Register<MoreIndicesInfoRequest>(objRecipient, objComm.HandleMoreIndicesInfoRequest);
            Messenger.Default.Register<MostActiveRequest>(objRecipient, objComm.HandleMostActiveRequest);
            Messenger.Default.Register<TopGainerRequest>(objRecipient, objComm.HandleTopGainerRequest);
            Messenger.Default.Register<OrderEntryRequest>(objRecipient, objComm.HandleOrderEntryRequest);
            Messenger.Default.Register<SmartOrderRequest>(objRecipient, objComm.HandleSmartOrderRequest);
            Messenger.Default.Register<MultiLegOERequest>(objRecipient, objComm.HandleMultiLegOrderEntryRequest);
            Messenger.Default.Register<ExchnageStatisticsRequest>(objRecipient, objComm.HandleExchStatisticsRequest);
            Messenger.Default.Register<TradeTickerRequest>(objRecipient, objComm.HandleTradeTickerRequest);
            Messenger.Default.Register<KeepAliveRequest>(objRecipient, objComm.HandleKeepAliveRequest);
            Messenger.Default.Register<MarketStatusRequest>(objRecipient, objComm.HandleMarketStatusRequest);
            Messenger.Default.Register<AuctionStatusRequest>(objRecipient, objComm.HandleAuctionStatusRequest);
            Messenger.Default.Register<PositionConversionRequest>(objRecipient, objComm.HandlePositionConversionRequest);
        }

        public static void UnregisterComm()
        {
            Messenger.Default.Unregister(objRecipient);
            objRequestComm = null;
        }

        /// <summary>
        /// Type 1 is start, type 2 is stop. A start returns the scrips not yet subscribed and
        /// republishes the stored quotes of the others; a stop returns the scrips whose last
        /// subscriber left.
        /// </summary>
        public static List<ScripKey> GetTouchLineScripList(int intOperationType, List<ScripKey> lstScrip)
        {
            return GetScripList(dcTouchLineScripList, intOperationType, lstScrip);
        }

        public static List<ScripKey> GetMoreIndicesScripList(int intOperationType, List<ScripKey> lstScrip)
        {
            return GetScripList(dcMoreIndicesScripList, intOperationType, lstScrip);
        }

        private static List<ScripKey> GetScripList(Dictionary<ScripKey, int> dcScripList, int intOperationType, List<ScripKey> lstScrip)
        {
            List<ScripKey> lstTemp = new List<ScripKey>();
            List<ScripKey> lstExisting = new List<ScripKey>();

            if (intOperationType == 1)
            {
                foreach (ScripKey sk in lstScrip)
                {
                    KeyValuePair<ScripKey, int> objExistingScrip = dcScripList.FirstOrDefault(m => m.Key.MktSegId == sk.MktSegId && m.Key.Token == sk.Token);
                    if (objExistingScrip.Key != null)
                    {
                        dcScripList[objExistingScrip.Key]++;
                        lstExisting.Add(sk);
                    }
                    else
                    {
                        dcScripList.Add(sk, 1);
                        lstTemp.Add(sk);
                    }
                }

                foreach (ScripKey sk in lstExisting)
                {
                    MultiTouchLineResponse objOldResponse = ResponseStore.GetTouchLineResponseObject(sk, false);
                    if (objOldResponse != null)
                        Messenger.Default.Send<MultiTouchLineResponse>(objOldResponse);
                }
            }
            else if (intOperationType == 2)
            {
                foreach (ScripKey sk in lstScrip)
                {
                    KeyValuePair<ScripKey, int> objExistingScrip = dcScripList.FirstOrDefault(m => m.Key.MktSegId == sk.MktSegId && m.Key.Token == sk.Token);
                    if (objExistingScrip.Key != null)
                    {
                        if (objExistingScrip.Value <= 1)
                        {
                            dcScripList.Remove(objExistingScrip.Key);
                            ResponseStore.RemoveTouchLineResponseObject(objExistingScrip.Key);
                            lstTemp.Add(objExistingScrip.Key);
                        }
                        else
                        {
                            dcScripList[objExistingScrip.Key]--;
                        }
                    }
                }
            }
            return lstTemp;
        }

        /// <summary>
        /// Returns 1 when the depth request must go to the server: the first start of a scrip, or
        /// the stop of its last subscriber. Otherwise 0, and a start is answered from the stored
        /// depth.
        /// </summary>
        public static int GetBest5ScripList(int intOperationType, Scrip objScrip)
        {
            int intSendRequest = 0;
            KeyValuePair<Scrip, int> objExistingScrip = dcBest5ScripList.FirstOrDefault(m => m.Key.ScripDet.MktSegId == objScrip.ScripDet.MktSegId && m.Key.ScripDet.Token == objScrip.ScripDet.Token);

            if (intOperationType == 1)
            {
                if (objExistingScrip.Key != null)
                    dcBest5ScripList[objExistingScrip.Key]++;
                else
                {
                    dcBest5ScripList.Add(objScrip, 1);
                    intSendRequest = 1;
                }
            }
            else if (intOperationType == 2 && objExistingScrip.Key != null)
            {
                if (objExistingScrip.Value <= 1)
                {
                    dcBest5ScripList.Remove(objExistingScrip.Key);
                    ResponseStore.RemoveBest5ResponseObject(objExistingScrip.Key);
                    intSendRequest = 1;
                }
                else
                    dcBest5ScripList[objExistingScrip.Key]--;
            }
            return intSendRequest;
        }

        /// <summary>
        /// A touchline-form reply is wanted for the scrip: market watch and index lists both ask
        /// for it in that form.
        /// </summary>
        public static bool IsScripExistinTouchLineReqList(ScripKey skScrip)
        {
            return dcTouchLineScripList.Any(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token)
                || dcMoreIndicesScripList.Any(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);
        }

        public static bool IsScripExistinBest5ReqList(Scrip objScrip)
        {
            return dcBest5ScripList.Any(m => m.Key.ScripDet.MktSegId == objScrip.ScripDet.MktSegId && m.Key.ScripDet.Token == objScrip.ScripDet.Token);
        }

        /// <summary>
        /// Sends every held subscription to the server again (start all streaming), without
        /// changing the counts.
        /// </summary>
        public static void SubscribeRequests()
        {
            SendAllRequests(1);
        }

        /// <summary>
        /// Stops every held subscription at the server (stop all streaming); the counts are kept so
        /// SubscribeRequests can start them again.
        /// </summary>
        public static void UnsubscribeRequests()
        {
            SendAllRequests(2);
        }

        private static void SendAllRequests(int intOperationType)
        {
            if (objRequestComm == null)
                return;

            if (dcTouchLineScripList.Count > 0)
                objRequestComm.HandleTouchLineRequest(new MultiTouchLineRequest { OperationType = intOperationType, ScripList = dcTouchLineScripList.Keys.ToList(), BypassRequestStore = true });

            if (dcMoreIndicesScripList.Count > 0)
                objRequestComm.HandleMoreIndicesInfoRequest(new MoreIndicesInfoRequest { OperationType = intOperationType, ScripList = dcMoreIndicesScripList.Keys.ToList(), BypassRequestStore = true });

            foreach (Scrip objScrip in dcBest5ScripList.Keys.ToList())
                objRequestComm.HandleBestFiveRequest(new BestFiveRequest { OperationType = intOperationType, Scrip = objScrip, BypassRequestStore = true });
        }
    }
}
