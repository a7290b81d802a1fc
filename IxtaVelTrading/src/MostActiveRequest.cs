/*
 * Request parameters for a most-active query: segment, series, record count, market type,
 * broadcast request type, and a minimum and maximum value bound. Every field is a string except
 * the short market type, and there is no validation or change notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using IxtaVel.WCF;

using IxtaVel.API;

namespace IxtaVel.Trading
{
    public class MostActiveRequest 
    {
        string segmentId;
        string series;
        string noOfRecords;
        short marketType;
        string broadcastReqType;
        string maxValue;
        string minValue;

        public string SegmentId
        {
            get { return this.segmentId; }
            set { this.segmentId = value; }
        }

        public string Series
        {
            get { return this.series; }
            set { this.series = value; }
        }

        /// <summary>
        /// DefaultValueAttribute only declares a default for designers and serializers and does not
        /// assign the field. NoOfRecords therefore stays null until it is set, even though "10" is
        /// declared.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("10")]
        public string NoOfRecords
        {
            get { return this.noOfRecords; }
            set { this.noOfRecords = value; }
        }
        public short MarketType
        {
            get { return this.marketType; }
            set { this.marketType = value; }
        }

        public string BroadcastReqType
        {
            get { return this.broadcastReqType; }
            set { this.broadcastReqType = value; }
        }

        /// <summary>
        /// The bounds are kept as text. The declared defaults span "0" to "9999999999999" but, like
        /// NoOfRecords, are not applied to the fields.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("9999999999999")]
        public string MaxValue
        {
            get { return this.maxValue; }
            set { this.maxValue = value; }
        }

         [System.ComponentModel.DefaultValueAttribute("0")]
        public string MinValue
        {
            get { return this.minValue; }
            set { this.minValue = value; }
        }
    }
}
