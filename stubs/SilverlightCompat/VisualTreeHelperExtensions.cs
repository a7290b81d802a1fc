// Stand-in for Silverlight's VisualTreeHelper.FindElementsInHostCoordinates(Point, UIElement), as a
// static extension member on WPF's VisualTreeHelper: every element of the subtree under a point
// given in root-visual coordinates, topmost first.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public static class VisualTreeHelperExtensions
    {
        extension(VisualTreeHelper)
        {
            public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
            {
                List<UIElement> found = new List<UIElement>();
                if (subtree == null)
                    return found;
                Window window = Window.GetWindow(subtree);
                UIElement root = window != null ? window.Content as UIElement : subtree;
                if (root == null)
                    return found;
                VisualTreeHelper.HitTest(root, null, result =>
                {
                    DependencyObject current = result.VisualHit;
                    while (current != null)
                    {
                        UIElement element = current as UIElement;
                        if (element != null && !found.Contains(element) && (element == subtree || element.IsDescendantOf(subtree)))
                            found.Add(element);
                        if (current == subtree)
                            break;
                        current = VisualTreeHelper.GetParent(current);
                    }
                    return HitTestResultBehavior.Continue;
                }, new PointHitTestParameters(intersectingPoint));
                return found;
            }
        }
    }
}
