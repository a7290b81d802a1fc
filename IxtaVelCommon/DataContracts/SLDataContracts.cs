/*
 * Declares the request and response types that the service contracts name. Each one is an empty
 * class marked [DataContract].
 */
using System.Runtime.Serialization;

// The request and response contracts that ServiceReference.Contracts.cs names in CommAPI and CommAPIResponse.
namespace SLDataContracts
{
    /// <summary>
    /// None of these classes has a [DataMember], so the DataContractSerializer writes no fields for
    /// any of them.
    /// </summary>
    [DataContract]
    public class requestCombinedPortfolio
    {
    }

    [DataContract]
    public class requestHoldingPortfolio
    {
    }

    [DataContract]
    public class requestNetPosition
    {
    }

    [DataContract]
    public class requestOrderBook
    {
    }

    [DataContract]
    public class requestOrderBookFilteredByIndividualOrders
    {
    }

    [DataContract]
    public class requestOrderBookFilteredBySecurity
    {
    }

    [DataContract]
    public class requestOrderBookFilteredByStatuses
    {
    }

    [DataContract]
    public class requestReferenceRateData
    {
    }

    [DataContract]
    public class requestStockView
    {
    }

    [DataContract]
    public class requestTodaysPortfolio
    {
    }

    [DataContract]
    public class requestTradeBook
    {
    }

    /// <summary>
    /// The response types are empty too. When a reply is read into one of them, its elements have
    /// no matching members and are not kept.
    /// </summary>
    [DataContract]
    public class responseAlertData
    {
    }

    [DataContract]
    public class responseReferenceRateData
    {
    }

    [DataContract]
    public class responseSimpleStatus
    {
    }

    [DataContract]
    public class responseStockView
    {
    }
}
