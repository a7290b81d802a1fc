// Namespaces that Reports, Reports.MarketAndAccount.cs and TradingMethods name in a using
// directive and take nothing from.
namespace IxtaVel.Forms { }
namespace IxtaVel.CollectionConverter { }
namespace IxtaVel.DataContracts { }
namespace IxtaVel.Controls.SettingsEditor { }
