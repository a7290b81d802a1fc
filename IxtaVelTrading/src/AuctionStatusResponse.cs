/*
 * A data-bound record of one auction or trading-session status row: segment id, exchange name,
 * session type, session number and status text. Each setter stores the value and raises a
 * property-changed notification under the property's own name, so bound views refresh. The same
 * type also holds a list of itself, so one instance can carry a whole set of status rows.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using IxtaVel.WCF;
using System.Windows.Controls.Primitives;
using Xceed.Compression.Formats;
using System.ServiceModel;
using Microsoft.Expression.Interactions.Media;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class AuctionStatusResponse : BaseViewModel
    {
        public string MktSegID
        {
            get
            {
                return this.strMktSegId;
            }
            set
            {
                this.strMktSegId = value;
                // The notification fires on every set, even when the new value equals the old one.
                this.RaisePropertyChanged("MktSegID");
            }
        }
        public string ExchName
        {
            get
            {
                return this.strExchName;
            }
            set
            {
                this.strExchName = value;
                this.RaisePropertyChanged("ExchName");
            }
        }
        public string SessionType
        {
            get
            {
                return this.strSessionType;
            }
            set
            {
                this.strSessionType = value;
                this.RaisePropertyChanged("SessionType");
            }
        }
        public string SessionNumber
        {
            get
            {
                return this.strSessionNo;
            }
            set
            {
                this.strSessionNo = value;
                this.RaisePropertyChanged("SessionNumber");
            }
        }
        public string Status
        {
            get
            {
                return this.strStatus;
            }
            set
            {
                this.strStatus = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// The list holds rows of this same type. Replacing the list raises a notification, but
        /// adding to or removing from the existing List&lt;T&gt; does not, because List&lt;T&gt;
        /// raises no change events.
        /// </summary>
        public List<AuctionStatusResponse> StatusList
        {
            get
            {
                return this.lstMsg;
            }
            set
            {
                this.lstMsg = value;
                this.RaisePropertyChanged("StatusList");
            }
        }

        /// <summary>
        /// The string fields start as empty strings rather than null, so bindings show blank text
        /// until a value arrives.
        /// </summary>
        string strMktSegId = string.Empty;
        string strExchName = string.Empty;
        string strSessionType = string.Empty;
        string strSessionNo = string.Empty;
        string strStatus = string.Empty;

        /// <summary>
        /// The list is created up front, so StatusList returns an empty list rather than null until
        /// it is replaced.
        /// </summary>
        List<AuctionStatusResponse> lstMsg = new List<AuctionStatusResponse>();
    }
}
