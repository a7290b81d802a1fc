// Stand-in for the ComponentOne C1.Silverlight C1HyperPanel: a panel that lays its children out in
// rows, wrapping at its width.
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1HyperPanel : WrapPanel
    {
    }
}
