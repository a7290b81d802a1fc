// Stand-in for the ComponentOne C1.Silverlight C1TabControl: WPF's TabControl.
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1TabControl : TabControl
    {
    }
}
