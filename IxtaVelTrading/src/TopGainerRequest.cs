/*
 * Holds request settings as plain get/set properties, and checks whether a given TopGainerResponse
 * answers this request by comparing segment, market type and request type.
 */
using System.Windows;
using System.Windows.Browser;

using IxtaVel.Trading;

using System.Runtime.InteropServices.Automation;
using IxtaVel.API;
using System.ServiceModel;
using System.Windows.Controls;

namespace IxtaVel.Trading
{
    public class TopGainerRequest
    {
        string segmentid;
        string series;
        string noOfRecords;
        short marketType;
        string BroadcastReq_Type;
        string maxValue;
        string minValue;

        public string SegmentId { get { return segmentid; } set { segmentid = value; } }
        public string Series { get { return series; } set { series = value; } }
        /// <summary>
        /// DefaultValue only records a default for designers and serializers; it does not assign
        /// the field, so NoOfRecords stays null until it is set.
        /// </summary>
        [System.ComponentModel.DefaultValue("10")]
        public string NoOfRecords { get { return noOfRecords; } set { noOfRecords = value; } }
        public short MarketType { get { return marketType; } set { marketType = value; } }
        public string BroadcastReqType { get { return BroadcastReq_Type; } set { BroadcastReq_Type = value; } }
        /// <summary>
        /// The bounds are kept as strings, and like NoOfRecords they start null unless assigned.
        /// </summary>
        [System.ComponentModel.DefaultValue("9999999999999")]
        public string MaxValue { get { return maxValue; } set { maxValue = value; } }
        [System.ComponentModel.DefaultValue("0")]
        public string MinValue { get { return minValue; } set { minValue = value; } }

        /// <summary>
        /// The reply to this request: its segment and market type, and the gainers ("1") or the
        /// losers ("2") as asked.
        /// </summary>
        public bool IsAnsweredBy(TopGainerResponse objResponse)
        {
            // A null response gives false. The strings use case-sensitive ordinal equality, and
            // two null segment ids count as equal. For example, a request with segment "1", market
            // type 1 and type "2" matches only a response carrying those same three values.
            return objResponse != null && objResponse.SegmentId == SegmentId && objResponse.MarketType == MarketType && objResponse.ResponseType == BroadcastReqType;
        }

    }
}
