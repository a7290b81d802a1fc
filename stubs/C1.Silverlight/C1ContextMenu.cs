// Stand-in for the ComponentOne C1.Silverlight C1ContextMenu, C1MenuItem and C1ContextMenuService:
// a WPF context menu that reports the clicked item (ItemClick) and the point it was opened at,
// relative to the element it belongs to (Offset, OffsetChanged).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace C1.Silverlight
{
    public class C1ContextMenu : ContextMenu
    {
        public event EventHandler<SourcedEventArgs> ItemClick;
        public event EventHandler OffsetChanged;

        public C1ContextMenu()
        {
            AddHandler(MenuItem.ClickEvent, new RoutedEventHandler((s, e) => ItemClick?.Invoke(this, new SourcedEventArgs(e.OriginalSource))));
        }

        public Point Offset { get; private set; }

        protected override void OnOpened(RoutedEventArgs e)
        {
            UIElement target = PlacementTarget;
            if (target != null)
            {
                Offset = Mouse.GetPosition(target);
                OffsetChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnOpened(e);
        }
    }

    public class C1MenuItem : MenuItem
    {
    }

    public static class C1ContextMenuService
    {
        public static readonly DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(C1ContextMenu), typeof(C1ContextMenuService),
                new PropertyMetadata(null, OnContextMenuChanged));

        public static C1ContextMenu GetContextMenu(DependencyObject element)
        {
            return (C1ContextMenu)element.GetValue(ContextMenuProperty);
        }

        public static void SetContextMenu(DependencyObject element, C1ContextMenu value)
        {
            element.SetValue(ContextMenuProperty, value);
        }

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            if (element != null)
                element.ContextMenu = (C1ContextMenu)e.NewValue;
        }
    }
}
