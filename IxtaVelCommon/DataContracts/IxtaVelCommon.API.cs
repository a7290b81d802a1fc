using System.Runtime.Serialization;

// The data contracts of the trading service that ServiceReference.Contracts.cs names in CommAPI and CommAPIResponse.
namespace IxtaVelCommon.API
{
    [DataContract]
    public enum CommMode
    {
    }

    [DataContract]
    public enum ApiResponseCode
    {
    }

    [DataContract]
    public enum ApiResponseErrorCode
    {
    }
}
