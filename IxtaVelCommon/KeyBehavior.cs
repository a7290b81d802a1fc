using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace IxtaVel.Common
{
    /// <summary>
    /// Behavior of a screen that keeps the row the user last clicked or moved to with the keys:
    /// SelectedObject is the data item of that row (the DataContext of the element under the
    /// pointer or holding the focus), when it differs from the screen's own DataContext.
    /// </summary>
    public class KeyBehavior : Behavior<FrameworkElement>
    {
        public object SelectedObject { get; private set; }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.AddHandler(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
            AssociatedObject.AddHandler(UIElement.KeyUpEvent, new KeyEventHandler(OnKeyUp), true);
        }

        protected override void OnDetaching()
        {
            AssociatedObject.RemoveHandler(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(OnMouseDown));
            AssociatedObject.RemoveHandler(UIElement.KeyUpEvent, new KeyEventHandler(OnKeyUp));
            base.OnDetaching();
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            Select(e.OriginalSource as FrameworkElement);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            Select(Keyboard.FocusedElement as FrameworkElement);
        }

        private void Select(FrameworkElement element)
        {
            if (element == null)
                return;
            object item = element.DataContext;
            if (item != null && item != AssociatedObject.DataContext)
                SelectedObject = item;
        }
    }
}
