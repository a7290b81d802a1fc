// Namespaces that the streaming request and response files (MultiTouchLineResponse, MostActiveRequest,
// ExchnageStatisticsRequest, AuctionStatusResponse, TopGainerRequest, SBSBinaryComm) name in a
// using directive and take nothing from.
namespace SLD { }
namespace IxtaVel.WCF { }
namespace IxtaVel.Trading.SLAPIReference { }
namespace System.Runtime.InteropServices.Automation { }
namespace Microsoft.Expression.Interactions.Media { }
