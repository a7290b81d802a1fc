// Namespaces that the streaming request and response files (MultiTouchLineResponse, MostActiveRequest,
// ExchnageStatisticsRequest, AuctionStatusResponse, SBSBinaryComm) name in a using directive and take
// nothing from.
namespace SLD { }
namespace IxtaVel.WCF { }
namespace IxtaVel.Trading.SLAPIReference { }
