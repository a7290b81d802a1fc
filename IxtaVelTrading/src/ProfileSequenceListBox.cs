/*
 * A ListBox whose items the user reorders by drag and drop, with each drop reported through an
 * event. A left press records the item under the pointer and the press point. A move past the
 * system drag distance with the button held starts a move drag that carries that container. The
 * drop resolves both containers to indexes and raises ItemDropped. ItemAt, used on both press and
 * drop, walks up from the element hit to its container.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// List box whose items the user reorders by dragging: dropping an item raises ItemDropped
    /// with the item's old index and the index of the item it was dropped on (-1 when the drag did
    /// not start or end on an item). The handler moves the item in the bound list.
    /// </summary>
    public class ProfileSequenceListBox : ListBox
    {
        public event EventHandler<ItemDroppedEventArgs> ItemDropped;

        /// <summary>
        /// The item pressed on; non-null only between a press on an item and the start of its drag.
        /// </summary>
        private ListBoxItem dragItem;
        private Point dragStart;

        public ProfileSequenceListBox()
        {
            AllowDrop = true;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // Preview handlers run before the children handle the press, so the item is found even
            // where an element inside it takes the mouse.
            dragItem = ItemAt(e.OriginalSource as DependencyObject);
            dragStart = e.GetPosition(this);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (dragItem == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            // Example: with a minimum distance of 4 in each direction, a move of (3, 2) is
            // ignored, and (5, 0) starts the drag.
            Vector objMoved = e.GetPosition(this) - dragStart;
            if (Math.Abs(objMoved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(objMoved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            ListBoxItem source = dragItem;
            // The field is cleared before the drag, so move events that arrive while DoDragDrop
            // runs cannot start a second one.
            dragItem = null;
            DragDrop.DoDragDrop(source, new DataObject(typeof(ListBoxItem), source), DragDropEffects.Move);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            ListBoxItem source = e.Data.GetData(typeof(ListBoxItem)) as ListBoxItem;
            if (source == null)
                return;
            // A container from another list box gives -1 here.
            int sourceIndex = ItemContainerGenerator.IndexFromContainer(source);
            ListBoxItem target = ItemAt(e.OriginalSource as DependencyObject);
            // A drop on empty space gives -1, and a drop of an item onto itself gives equal
            // indexes.
            int dropIndex = target == null ? -1 : ItemContainerGenerator.IndexFromContainer(target);
            EventHandler<ItemDroppedEventArgs> handler = ItemDropped;
            if (handler != null)
                handler(this, new ItemDroppedEventArgs(source, sourceIndex, dropIndex));
        }

        private ListBoxItem ItemAt(DependencyObject element)
        {
            while (element != null && element != this)
            {
                ListBoxItem item = element as ListBoxItem;
                // Only a container this list box generated counts, so the ListBoxItem of a nested
                // list is skipped and the walk goes on up.
                if (item != null && ItemContainerGenerator.IndexFromContainer(item) != -1)
                    return item;
                // Text elements such as a Run are not Visuals and have no visual parent, so the
                // logical tree is followed for them.
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return null;
        }
    }
}
