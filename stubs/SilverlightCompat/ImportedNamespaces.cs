// Stand-in for Silverlight namespaces that the module imports but uses nothing from
// (System.Net.Browser, System.Windows.Printing, System.Runtime.InteropServices.Automation):
// a namespace exists only through a type in it.
namespace System.Net.Browser
{
    internal static class NamespaceMarker
    {
    }
}

namespace System.Windows.Printing
{
    internal static class NamespaceMarker
    {
    }
}

namespace System.Runtime.InteropServices.Automation
{
    internal static class NamespaceMarker
    {
    }
}
