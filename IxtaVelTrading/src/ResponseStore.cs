/*
 * Caches the latest market-data response for each instrument, so repeated requests for the same
 * instrument get back the same object. The Get methods find or create touchline, best-five depth
 * and trade-execution-range entries, matching them on market segment id and token under a lock on
 * the type. Touchline and best-five entries are created only when RequestStore shows that the
 * scrip was requested. In SBS binary mode they also get a decimal locator, taken from a per-scrip
 * lookup or from the locator dictionaries. The online message, market status and auction status
 * lists keep the newest item first, and SendOnlineResponse drops duplicates and publishes new
 * messages through the messenger on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using System.Windows;


namespace IxtaVel.Trading
{
    /// <summary>
    /// Static cache shared by all screens; lookups and inserts that take a lock use
    /// lock(typeof(ResponseStore)), as do the Remove methods, while the list adders run without it.
    /// </summary>
    public static class ResponseStore
    {
        /// <summary>
        /// Stays null until IndexScripList is assigned, unlike the other lists, which start empty.
        /// </summary>
        private static List<string> lstIndexScrip;
        private static List<OnlineResponse> lstMsg = new List<OnlineResponse>();
        private static List<MktStatusResponse> lstMktStatus = new List<MktStatusResponse>();
        private static List<AuctionStatusResponse> lstAuctionStatus = new List<AuctionStatusResponse>();
        /// <summary>
        /// Keyed by ScripKey, but every lookup in this class scans for matching MktSegId and Token,
        /// not a key lookup, so other fields of the key never affect a match.
        /// </summary>
        public static Dictionary<ScripKey, MultiTouchLineResponse> dcTouchLineResponseList = new Dictionary<ScripKey, MultiTouchLineResponse>();
        /// <summary>
        /// Best-five depth entries are matched on the Scrip's ScripDet segment and token, not on
        /// the Scrip key itself.
        /// </summary>
        public static Dictionary<Scrip, BestFiveResponse> dcBest5ResponseList = new Dictionary<Scrip, BestFiveResponse>();
        /// <summary>
        /// Trade-execution-range entries are created on first request whether or not the scrip was
        /// requested from the server.
        /// </summary>
        public static Dictionary<ScripKey, TradeExecutionRangeResponse> dcTERResponseList = new Dictionary<ScripKey, TradeExecutionRangeResponse>();



        /// <summary>
        /// IndexScripList
        /// </summary>
        public static List<string> IndexScripList
        {
            get
            {
                return lstIndexScrip;
            }
            set
            {
                lstIndexScrip = value;
            }
        }
        /// <summary>
        /// OnlineList
        /// </summary>
        public static List<OnlineResponse> OnlineList
        {
            get
            {
                return lstMsg;
            }
            set
            {
                lstMsg = value;
            }
        }

        /// <summary>
        /// AddToList
        /// </summary>
        /// <param name="objOnlineResp"></param>
        public static void AddToList(OnlineResponse objOnlineResp)
        {
            // Inserting at index 0 keeps the newest message first, so index 0 is always the latest
            // response added.
            OnlineList.Insert(0, objOnlineResp);
        }

        /// <summary>
        /// OnlineMktStatus
        /// </summary>
        public static List<MktStatusResponse> OnlineMktStatus
        {
            get
            {
                return lstMktStatus;
            }
            set
            {
                lstMktStatus = value;
            }
        }

        /// <summary>
        /// OnlineAuctionStatus
        /// </summary>
        public static List<AuctionStatusResponse> OnlineAuctionStatus
        {
            get
            {
                return lstAuctionStatus;
            }
            set
            {
                lstAuctionStatus = value;
            }
        }

        /// <summary>
        /// AddToMktStatusList
        /// </summary>
        /// <param name="objOnlineResp"></param>
        public static void AddToMktStatusList(MktStatusResponse objOnlineResp)
        {
            OnlineMktStatus.Insert(0, objOnlineResp);
        }

        /// <summary>
        /// AddToAuctionStatusList
        /// </summary>
        /// <param name="objOnlineResp"></param>
        public static void AddToAuctionStatusList(AuctionStatusResponse objOnlineResp)
        {
            OnlineAuctionStatus.Insert(0, objOnlineResp);
        }

        /// <summary>
        /// SendOnlineResponse
        /// </summary>
        /// <param name="objResponse"></param>
        public static void SendOnlineResponse(OnlineResponse objResponse)
        {
            // The duplicate check and the insert run under one lock, so two threads cannot both
            // find a message missing and add it twice.
            lock (typeof(ResponseStore))
            {
                // A message counts as a duplicate when its trimmed MsgData and MsgTime both equal
                // those of a stored message. For example, "ABC " at "10:00" matches a stored "ABC"
                // at "10:00".
                OnlineResponse objFoundOnlineResp = OnlineList.FirstOrDefault(x => x.MsgData.Trim() == objResponse.MsgData.Trim() && x.MsgTime.Trim() == objResponse.MsgTime.Trim());
                // A duplicate is neither stored nor sent, so subscribers see each distinct message
                // once.
                if (objFoundOnlineResp == null)
                {
                    AddToList(objResponse);

                    // This logic sends the online response on the UI thread; the latest response is kept at the top of the list.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => Messenger.Default.Send(objResponse));
                }
            }
        }

        /// <summary>
        /// Store Dictionary for Index decimal locator - based on Index Mkt Segment Id and token
        /// </summary>
        private static Dictionary<ScripKey, string> dcB5DecLocator;
        /// <summary>
        /// Null until assigned; the best-five lookup then treats the locator as "0".
        /// </summary>
        public static Dictionary<ScripKey, string> B5DecLocator
        {
            get { return dcB5DecLocator; }
            set { dcB5DecLocator = value; }
        }
        /// <summary>
        /// Store Dictionary for Index decimal locator - based on Index Mkt Segment Id and token
        /// </summary>
        private static Dictionary<ScripKey, string> dcTouchLineDecLocator;
        /// <summary>
        /// Null until assigned; the touchline lookup then treats the locator as "0".
        /// </summary>
        public static Dictionary<ScripKey, string> TouchLineDecLocator
        {
            get { return dcTouchLineDecLocator; }
            set { dcTouchLineDecLocator = value; }
        }

        /// <summary>
        /// GetTouchLineResponseObject
        /// </summary>
        /// <param name="skScrip"></param>
        /// <param name="IsResponse"></param>
        /// <returns></returns>
        public static MultiTouchLineResponse GetTouchLineResponseObject(ScripKey skScrip, bool IsResponse = true)
        {
            lock (typeof(ResponseStore))
            {
                // When nothing matches, FirstOrDefault returns a default pair whose Key is null.
                // The test below relies on this to tell a miss from a hit.
                var Key = dcTouchLineResponseList.FirstOrDefault(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);
                MultiTouchLineResponse objMultiTouchLineResp = null;
                if (Key.Key!= null)
                {
                    objMultiTouchLineResp = Key.Value;
                }
                else
                {
                    // With IsResponse false a miss returns null and creates nothing, so callers
                    // can check for an entry without adding one.
                    if (IsResponse)
                    {
                        // An entry is created only for scrips in the touchline request list. Any
                        // other miss returns null.
                        if (RequestStore.IsScripExistinTouchLineReqList(skScrip))
                        {
                            objMultiTouchLineResp = new MultiTouchLineResponse();
                            // Outside SBS binary mode the new response keeps its default
                            // DecimalLocator.
                            if (User.IsSBSBinaryMode)
                            {
                                // With the isolated-storage flag "ON" the locator comes from the
                                // per-scrip lookup; any other value falls through to the
                                // TouchLineDecLocator dictionary.
                                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                                    objMultiTouchLineResp.DecimalLocator = TradingMethods.GetScripDecimalLocator(skScrip.MktSegId, skScrip.Token);
                                else
                                {
                                    string DecLocator = "0";
                                    if (TouchLineDecLocator != null)
                                    {
                                        // This lookup matches on MapMktSegId, not MktSegId,
                                        // against the requested segment. If no entry matches, the
                                        // locator stays "0".
                                        KeyValuePair<ScripKey, string> kpriDecLocator = TouchLineDecLocator.FirstOrDefault(a => a.Key.MapMktSegId == skScrip.MktSegId && a.Key.Token == skScrip.Token);
                                        if (kpriDecLocator.Key != null)
                                            DecLocator = kpriDecLocator.Value;
                                    }
                                    // GetDecimalLocator's string result is converted with
                                    // Convert.ToInt32, so it must hold an integer.
                                    objMultiTouchLineResp.DecimalLocator = Convert.ToInt32(TradingMethods.GetDecimalLocator(skScrip.MktSegId, DecLocator));
                                }
                            }
                            
                            // Stored under the caller's key, and later found by any key with the
                            // same segment and token.
                            dcTouchLineResponseList.Add(skScrip, objMultiTouchLineResp);
                        }
                    }
                }
                return objMultiTouchLineResp;
            }
        }

        /// <summary>
        /// RemoveTouchLineResponseObject
        /// </summary>
        /// <param name="skScrip"></param>
        public static void RemoveTouchLineResponseObject(ScripKey skScrip)
        {
            lock (typeof(ResponseStore))
            {
                var Key = dcTouchLineResponseList.FirstOrDefault(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);
                if (Key.Key!= null)
                {
                    // The key found by the scan is removed, not the argument, so the entry that
                    // matched on segment and token is the one that goes.
                    dcTouchLineResponseList.Remove(Key.Key);
                }
            }
        }

        /// <summary>
        /// GetBest5ResponseObject
        /// </summary>
        /// <param name="objScrip"></param>
        /// <param name="bReCreateDepthobj"></param>
        /// <returns></returns>
        public static BestFiveResponse GetBest5ResponseObject(Scrip objScrip, bool bReCreateDepthobj)
        {
            lock (typeof(ResponseStore))
            {
                KeyValuePair<Scrip, BestFiveResponse> Key = dcBest5ResponseList.FirstOrDefault(m => m.Key.ScripDet.MktSegId == objScrip.ScripDet.MktSegId && m.Key.ScripDet.Token == objScrip.ScripDet.Token);
                BestFiveResponse objBest5Resp = null;
                if (Key.Key != null)
                {
                    objBest5Resp = Key.Value;
                    // On a hit, bReCreateDepthobj replaces any existing depth with five fresh
                    // B5Data rows, discarding the previous levels.
                    if (bReCreateDepthobj)
                    {
                        // Note: Also populate datastore with default depth object
                        // This is done to handle td 5200 which has more than one token in single response packet, 
                        // So when we are sending requests then we have to create deafult depth objects.
                        B5Data B5Data1 = new B5Data();
                        B5Data B5Data2 = new B5Data();
                        B5Data B5Data3 = new B5Data();
                        B5Data B5Data4 = new B5Data();
                        B5Data B5Data5 = new B5Data();
                        objBest5Resp.BestFiveData = null;
                        objBest5Resp.BestFiveData = new List<B5Data>();
                        objBest5Resp.BestFiveData.Add(B5Data1);
                        objBest5Resp.BestFiveData.Add(B5Data2);
                        objBest5Resp.BestFiveData.Add(B5Data3);
                        objBest5Resp.BestFiveData.Add(B5Data4);
                        objBest5Resp.BestFiveData.Add(B5Data5);
                    }
                }
                else
                {
                    // A miss creates an entry only when the scrip is in the best-five request
                    // list. Otherwise the method returns null.
                    if (RequestStore.IsScripExistinBest5ReqList(objScrip))
                    {
                        objBest5Resp = new BestFiveResponse();

                        if (User.IsSBSBinaryMode)
                        {
                            if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                                objBest5Resp.DecimalLocator = TradingMethods.GetScripDecimalLocator(objScrip.ScripDet.MktSegId, objScrip.ScripDet.Token);
                            else
                            {
                                string DecLocator = "0";
                                // If B5DecLocator is unset or has no match on MapMktSegId and
                                // token, the locator stays "0".
                                if (B5DecLocator != null)
                                {
                                    KeyValuePair<ScripKey, string> kpriDecLocator = B5DecLocator.FirstOrDefault(a => a.Key.MapMktSegId == objScrip.ScripDet.MktSegId && a.Key.Token == objScrip.ScripDet.Token);
                                    if (kpriDecLocator.Key != null)
                                        DecLocator = kpriDecLocator.Value;
                                }
                                objBest5Resp.DecimalLocator = Convert.ToInt32(TradingMethods.GetDecimalLocator(objScrip.ScripDet.MktSegId, DecLocator));
                            }
                        }

                        // Note: Also populate datastore with default depth object
                        // This is done to handle td 5200 which has more than one token in single response packet, 
                        // So when we are sending requests then we have to create deafult depth objects.
                        B5Data B5Data1 = new B5Data();
                        B5Data B5Data2 = new B5Data();
                        B5Data B5Data3 = new B5Data();
                        B5Data B5Data4 = new B5Data();
                        B5Data B5Data5 = new B5Data();

                        // New entries always start with five empty depth rows, so indexes 0 to 4
                        // of BestFiveData exist before any data arrives.
                        objBest5Resp.BestFiveData = new List<B5Data>();
                        objBest5Resp.BestFiveData.Add(B5Data1);
                        objBest5Resp.BestFiveData.Add(B5Data2);
                        objBest5Resp.BestFiveData.Add(B5Data3);
                        objBest5Resp.BestFiveData.Add(B5Data4);
                        objBest5Resp.BestFiveData.Add(B5Data5);

                        // IsSpread is set only when the entry is created. A Spread of "1" or "2"
                        // marks it, and any other value, such as "0", leaves the default. An
                        // existing entry keeps its earlier flag.
                        if (objScrip.Spread == "1" || objScrip.Spread == "2")
                            objBest5Resp.IsSpread = true;
                        dcBest5ResponseList.Add(objScrip, objBest5Resp);
                    }
                }
                return objBest5Resp;
            }
        }

        /// <summary>
        /// RemoveBest5ResponseObject
        /// </summary>
        /// <param name="objScrip"></param>
        public static void RemoveBest5ResponseObject(Scrip objScrip)
        {
            lock (typeof(ResponseStore))
            {
                KeyValuePair<Scrip, BestFiveResponse> Key = dcBest5ResponseList.FirstOrDefault(m => m.Key.ScripDet.MktSegId == objScrip.ScripDet.MktSegId && m.Key.ScripDet.Token == objScrip.ScripDet.Token);
                if (Key.Key != null)
                {
                    // The stored key found by the scan is used for removal, so the entry removed
                    // is the one that matched on segment and token.
                    dcBest5ResponseList.Remove(Key.Key);
                }
            }
        }

        /// <summary>
        /// Unlike the touchline and best-five lookups, this one checks no request list. It creates
        /// and stores an empty response on a miss, so a miss never yields null.
        /// </summary>
        public static TradeExecutionRangeResponse GetTERResponseObject(ScripKey skScrip)
        {
            lock (typeof(ResponseStore))
            {
                KeyValuePair<ScripKey, TradeExecutionRangeResponse> Key = dcTERResponseList.FirstOrDefault(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);
                TradeExecutionRangeResponse objT5502 = null;
                if (Key.Key != null)
                {
                    objT5502 = Key.Value;
                }
                else
                {
                    // The new object is stored before it is returned, so a later call for the same
                    // segment and token gets this same instance.
                    objT5502 = new TradeExecutionRangeResponse();
                    dcTERResponseList.Add(skScrip, objT5502);
                }
                return objT5502;
            }
        }
    }
}
