using System.Collections.Generic;
using System.Runtime.Serialization;
using IxtaVel.Common;

namespace IxtaVel.Trading.TradingWCF
{
    /// <summary>
    /// The reply of the trading service's operations: a status with a message, and the data as a data set,
    /// as serialized bytes or as name/value pairs.
    /// </summary>
    [DataContract(Name = "WebGenericResponse", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class WebGenericResponse
    {
        [DataMember]
        public bool ResponseStatus { get; set; }

        [DataMember]
        public string ResponseString { get; set; }

        [DataMember]
        public SLDataSet ResponseSLDataSet { get; set; }

        [DataMember]
        public byte[] ByteData { get; set; }

        [DataMember]
        public Dictionary<string, string> ResponseDictionary { get; set; }
    }
}
