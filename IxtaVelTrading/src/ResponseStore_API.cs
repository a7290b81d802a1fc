/*
 * Caches one MultiTouchLineResponse_API per subscribed scrip, so the latest prices can be updated
 * in place and handed to widgets that subscribe later. Entries are created on lookup, but only for
 * scrips that RequestStore_API still counts as subscribed. RequestStore_API removes an entry when
 * the last subscription to its scrip ends. Both methods match keys by MktSegId and Token and run
 * under a lock on the class's Type object.
 */
using System.Collections.Generic;
using System.Linq;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public static class ResponseStore_API
    {
        /// <summary>
        /// Holds the cached response per scrip. Later price updates change a cached object in
        /// place; they do not replace it.
        /// </summary>
        public static Dictionary<ScripKey, MultiTouchLineResponse_API> dcTouchLineResponseList = new Dictionary<ScripKey, MultiTouchLineResponse_API>();

        /// <summary>
        /// This method retrieves the Touchline response object from the ResponseStore
        /// </summary>
        /// <param name="objScrip"></param>
        /// <param name="strDecimalLocator"></param>
        /// <returns></returns>
        public static MultiTouchLineResponse_API GetTouchLineResponseObject(ScripKey objScrip, string strDecimalLocator)
        {
            KeyValuePair<ScripKey, MultiTouchLineResponse_API> objExistingScrip;
            MultiTouchLineResponse_API objTouchLineResponse = null;

            lock (typeof(ResponseStore_API))
            {
                objExistingScrip =
                    dcTouchLineResponseList.FirstOrDefault(m => m.Key.MktSegId == objScrip.MktSegId && m.Key.Token == objScrip.Token);

                if (objExistingScrip.Key != null)
                {
                    objTouchLineResponse = objExistingScrip.Value;
                }
                else
                {
                    // Returns null for a scrip with no subscription, so callers drop updates for
                    // unsubscribed scrips instead of caching them.
                    if (RequestStore_API.IsScripExistinTouchLineReqList(objScrip))
                    {
                        objTouchLineResponse = new MultiTouchLineResponse_API();

                        objTouchLineResponse.ScripKey = new ScripKey_API { MktSegId = objScrip.MktSegId, Token = objScrip.Token };
                        // strDecimalLocator and MapMktSegId only matter when the object is first
                        // created. Later lookups return the stored object with the format it
                        // already has.
                        objTouchLineResponse.PriceFormat = TradingMethods.GetPriceFormatter(strDecimalLocator, objScrip.MapMktSegId);

                        dcTouchLineResponseList.Add(objScrip, objTouchLineResponse);
                    }
                }
            }

            return objTouchLineResponse;
        }

        /// <summary>
        /// This method removes the Touchline response object from the ResponseStore
        /// </summary>
        /// <param name="skScrip"></param>
        public static void RemoveTouchLineResponseObject(ScripKey skScrip)
        {
            // Uses the same lock as the lookup, so a removal cannot interleave with a lookup that
            // is creating an entry.
            lock (typeof(ResponseStore_API))
            {
                KeyValuePair<ScripKey, MultiTouchLineResponse_API> objExistingScrip =
                        dcTouchLineResponseList.FirstOrDefault(m => m.Key.MktSegId == skScrip.MktSegId && m.Key.Token == skScrip.Token);

                if (objExistingScrip.Key != null)
                {
                    dcTouchLineResponseList.Remove(objExistingScrip.Key);
                }
            }
        }
    }
}
