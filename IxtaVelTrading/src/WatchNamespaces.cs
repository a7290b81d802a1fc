// Namespaces that MWCell, PivotPointWatchUI, LookUp and HMThumbValConverter name in a using directive
// and take nothing from.
namespace IxtaVel.API.Trading { }
namespace IxtaVel.Services { }
namespace TradingXAP.WCFService { }
namespace IxtaVel.ChannelFactory { }
