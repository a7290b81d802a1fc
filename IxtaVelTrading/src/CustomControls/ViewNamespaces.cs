// Namespaces that SpanMargin, LookUp and SecurityInfo name in a using directive and take nothing
// from.
namespace IxtaVel.Trading.ServicesBase.Messages { }
namespace IxtaVel.Trading.CustomControls.Utils { }
namespace TradingXAP.WCFService { }
namespace IxtaVel.Concurrency { }
