// Stand-in for the ComponentOne C1.Silverlight C1TransformToVisual extension: the transform from an
// element to another visual (or to the screen root when none is given).
using System.Windows;
using System.Windows.Media;

namespace C1.Silverlight
{
    public static class C1TransformExtensions
    {
        public static GeneralTransform C1TransformToVisual(this UIElement element, UIElement visual)
        {
            if (visual == null)
                visual = Application.Current?.MainWindow?.Content as UIElement;
            return element.TransformToVisual(visual);
        }
    }
}
