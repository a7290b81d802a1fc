// Stand-in for the ComponentOne C1.Silverlight event argument types the module's handlers take
// (CancelEventArgs, PropertyChangedEventArgs<T>, SourcedEventArgs, DragDropEventArgs).
using System;
using System.Windows;

namespace C1.Silverlight
{
    public class CancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public delegate void CancelEventHandler(object sender, CancelEventArgs e);

    public class PropertyChangedEventArgs<T> : EventArgs
    {
        public PropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    public class SourcedEventArgs : EventArgs
    {
        public SourcedEventArgs(object source)
        {
            Source = source;
        }

        public object Source { get; private set; }
    }

    public delegate void DragDropEventHandler(object source, DragDropEventArgs e);

    public class DragDropEventArgs : EventArgs
    {
        private readonly Point _rootPosition;
        private readonly UIElement _root;

        internal DragDropEventArgs(UIElement dropTarget, UIElement root, Point rootPosition)
        {
            DropTarget = dropTarget;
            _root = root;
            _rootPosition = rootPosition;
        }

        public UIElement DropTarget { get; private set; }

        // The pointer position relative to the given element.
        public Point GetPosition(UIElement relativeTo)
        {
            if (relativeTo == null || _root == null)
                return _rootPosition;
            return _root.TransformToVisual(relativeTo).Transform(_rootPosition);
        }
    }
}
