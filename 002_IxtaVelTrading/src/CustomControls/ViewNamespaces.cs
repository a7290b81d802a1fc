// Namespaces that SpanMargin names in a using directive and takes nothing from.
namespace IxtaVel.Trading.ServicesBase.Messages { }
namespace IxtaVel.Trading.CustomControls.Utils { }
