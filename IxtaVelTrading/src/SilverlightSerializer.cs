using System.Runtime.Serialization;
using System.Xml;

namespace IxtaVel.Common
{
    /// <summary>
    /// Reads the data sets that the trading services send as bytes (WebGenericResponse.ByteData):
    /// the data contract of SLDataSet in WCF's binary XML.
    /// </summary>
    public static class SilverlightSerializer
    {
        public static object Deserialize(byte[] byteData)
        {
            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader(byteData, XmlDictionaryReaderQuotas.Max))
            {
                return new DataContractSerializer(typeof(SLDataSet)).ReadObject(reader);
            }
        }
    }
}
