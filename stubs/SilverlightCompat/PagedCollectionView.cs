// Stand-in for Silverlight's System.Windows.Data.PagedCollectionView (System.Windows.Data.dll of
// the Silverlight SDK): a view over a list that filters, sorts and groups it, as WPF's
// ListCollectionView does; a list that is not an IList is copied once.
using System.Collections;
using System.Linq;

namespace System.Windows.Data
{
    public class PagedCollectionView : ListCollectionView
    {
        public PagedCollectionView(IEnumerable source)
            : base(source as IList ?? source.Cast<object>().ToList())
        {
        }
    }
}
