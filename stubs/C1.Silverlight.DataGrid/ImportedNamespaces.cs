// Stand-in for the ComponentOne namespace C1.Silverlight.DataGrid.Filters, which the module imports
// but uses nothing from: a namespace exists only through a type in it.
namespace C1.Silverlight.DataGrid.Filters
{
    internal static class NamespaceMarker
    {
    }
}
