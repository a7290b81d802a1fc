// Namespaces that MWCell, PivotPointWatchUI and LookUp name in a using directive and take nothing from.
namespace IxtaVel.API.Trading { }
namespace IxtaVel.Services { }
namespace TradingXAP.WCFService { }
