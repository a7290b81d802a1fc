/*
 * Keeps a count of touchline subscriptions for each scrip, so that widgets sharing a scrip cause
 * only one start and one stop request to the server. GetTouchLineScripList updates the shared
 * count dictionary and returns only the scrips whose subscription state changes. On a start it
 * also republishes cached responses from ResponseStore_API to widgets that join an existing
 * subscription. IsScripExistinTouchLineReqList lets ResponseStore_API refuse to cache responses
 * for scrips that are not subscribed. SendTouchLineRequest publishes the resulting request on the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public static class RequestStore_API
    {
        /// <summary>
        /// Maps each subscribed scrip to its number of active subscriptions. Entries are found by a
        /// linear search on MktSegId and Token, not by key equality. A stop removes an entry
        /// instead of lowering its count to 0.
        /// </summary>
        public static Dictionary<ScripKey, int> dcTouchLineScripList = new Dictionary<ScripKey, int>();

        /// <summary>
        /// This methods router the TouchRequest based on the MarketsegmentId and Token
        /// </summary>
        /// <param name="lstScrip"></param>
        /// <returns></returns>
        public static List<ScripKey> GetTouchLineScripList(int intOperationType, List<ScripKey> lstScrip)
        {
            // Holds the return value: scrips newly added on a start or fully removed on a stop. It
            // stays empty for any operation type other than 1 or 2.
            List<ScripKey> lstTemp = new List<ScripKey>();
            // Holds scrips that already had a subscription. It is used only on a start, to
            // rebroadcast their cached responses.
            List<ScripKey> lstExisting = new List<ScripKey>();

            try
            {
                if (intOperationType == 1)
                {
                    for (int intScripCnt = 0; intScripCnt < lstScrip.Count; intScripCnt++)
                    {
                        // When no entry matches, FirstOrDefault returns a default pair whose Key
                        // is null, and the next check relies on that.
                        KeyValuePair<ScripKey, int> objExistingScrip = 
                            dcTouchLineScripList.FirstOrDefault(m => m.Key.MktSegId == lstScrip[intScripCnt].MktSegId && m.Key.Token == lstScrip[intScripCnt].Token);

                        if (objExistingScrip.Key != null)
                        {
                            // A duplicate within the same list also lands here. Starting [A, A] on
                            // an empty store adds A with count 1, then raises it to 2, returns
                            // [A], and rebroadcasts for the second A.
                            dcTouchLineScripList[objExistingScrip.Key]++;

                            lstExisting.Add(lstScrip[intScripCnt]);
                        }
                        else
                        {
                            dcTouchLineScripList.Add(lstScrip[intScripCnt], 1);

                            lstTemp.Add(lstScrip[intScripCnt]);
                        }
                    }

                    // Widgets joining an existing subscription cause no new server request, so
                    // they receive the last known response instead.
                    BroadcastOldTouchLineResponse(lstExisting);
                }
                else if (intOperationType == 2)
                {
                    for (int intScripCnt = 0; intScripCnt < lstScrip.Count; intScripCnt++)
                    {
                        KeyValuePair<ScripKey, int> objExistingScrip = 
                            dcTouchLineScripList.FirstOrDefault(m => m.Key.MktSegId == lstScrip[intScripCnt].MktSegId && m.Key.Token == lstScrip[intScripCnt].Token);

                        if (objExistingScrip.Key != null)
                        {
                            // Example: with A at count 2, a stop lowers it to 1 and returns
                            // nothing. A second stop removes A, drops its cached response and
                            // returns A, so the server stop gets sent.
                            if (dcTouchLineScripList[objExistingScrip.Key] <= 1)
                            {
                                dcTouchLineScripList.Remove(objExistingScrip.Key);
                                ResponseStore_API.RemoveTouchLineResponseObject(objExistingScrip.Key);

                                // Adds the stored key, not the caller's instance. Scrips with no
                                // entry are ignored on a stop.
                                lstTemp.Add(objExistingScrip.Key);
                            }
                            else
                            {
                                dcTouchLineScripList[objExistingScrip.Key]--;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lstTemp;
        }

        /// <summary>
        /// This method republish the old responses to the widgets 
        /// whoever subscribe their scrip/s which is already in the Touchlines request list 
        /// </summary>
        /// <param name="lstTouchLineScripList"></param>
        private static void BroadcastOldTouchLineResponse(List<ScripKey> lstTouchLineScripList)
        {
            for (int intCnt = 0; intCnt < lstTouchLineScripList.Count; intCnt++)
            {
                // These scrips are in the request list, so the lookup gives either the cached
                // response or a new empty one that ResponseStore_API stores. The key copy carries
                // only MktSegId and Token.
                MultiTouchLineResponse_API objTouchLineResponse = 
                    ResponseStore_API.GetTouchLineResponseObject(new ScripKey { MktSegId = lstTouchLineScripList[intCnt].MktSegId, Token = lstTouchLineScripList[intCnt].Token }, "100");

                if (objTouchLineResponse != null)
                    Messenger.Default.Send<MultiTouchLineResponse_API>(objTouchLineResponse);
            }
        }

        /// <summary>
        /// This method check the given scrip exist in the Touchline request list or not
        /// </summary>
        /// <param name="skScrip"></param>
        /// <returns></returns>
        public static bool IsScripExistinTouchLineReqList(ScripKey skScrip)
        {
            bool blnReturnValue = false;

            // Matches on MktSegId and Token only, the same test that GetTouchLineScripList uses.
            KeyValuePair<ScripKey, int> objExistingScrip = 
                dcTouchLineScripList.FirstOrDefault(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);

            if (objExistingScrip.Key != null)
            {
                blnReturnValue = true;
            }
            return blnReturnValue;
        }

        /// <summary>
        /// This method sends the Touchline request to server
        /// </summary>
        /// <param name="lstTouchLineScripList"></param>
        /// <param name="intOperationType"></param>
        public static void SendTouchLineRequest(List<ScripKey> lstTouchLineScripList, int intOperationType)
        {
            try
            {
                MultiTouchLineRequest objTLReq = new MultiTouchLineRequest();

                objTLReq.OperationType = intOperationType;
                objTLReq.ScripList = lstTouchLineScripList;

                // CheckBeginInvokeOnUI runs the send at once when already on the UI thread and
                // otherwise queues it there, so subscribers handle the request on the UI thread.
                // Unlike HandleTouchLineRequest, this sends even when the list is empty.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            Messenger.Default.Send<MultiTouchLineRequest>(objTLReq));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
