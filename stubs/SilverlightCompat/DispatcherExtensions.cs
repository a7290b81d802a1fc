// Stand-in for Silverlight's Dispatcher.BeginInvoke(Action), as an extension on WPF's Dispatcher:
// queues the method on the dispatcher's thread.
using System.Windows.Threading;

namespace System.Windows
{
    public static class DispatcherExtensions
    {
        public static DispatcherOperation BeginInvoke(this Dispatcher dispatcher, Action a)
        {
            return dispatcher.BeginInvoke(a, new object[0]);
        }
    }
}
