// Stand-in for the ComponentOne namespace C1.Util, which the module imports but uses nothing from:
// a namespace exists only through a type in it.
namespace C1.Util
{
    internal static class NamespaceMarker
    {
    }
}
