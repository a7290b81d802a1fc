using System.Runtime.Serialization;

namespace IxtaVel.Trading.TradingWCF
{
    /// <summary>
    /// The request of GetChartData; the client only passes it through.
    /// </summary>
    [DataContract(Name = "ChartDataParameters", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class ChartDataParameters
    {
    }
}
