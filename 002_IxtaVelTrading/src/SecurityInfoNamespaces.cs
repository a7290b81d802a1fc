// Namespace that SecurityInfo names in a using directive and takes nothing from.
namespace IxtaVel.Concurrency { }
