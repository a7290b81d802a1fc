// Stand-in for the Blend SDK namespaces Microsoft.Expression.Interactivity.Media and
// Microsoft.Expression.Interactions.Media, which the module imports but uses nothing from: a
// namespace exists only through a type in it.
namespace Microsoft.Expression.Interactivity.Media
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.Expression.Interactions.Media
{
    internal static class NamespaceMarker
    {
    }
}
