// Stand-in for the ComponentOne C1.Silverlight C1DragDropManager: elements registered as drag
// sources are dragged with the left mouse button (with the given modifier keys) over elements
// registered as drop targets; DragOver/DragLeave/DragDrop report the target and the pointer, and
// the markers and any extra cue live on an overlay Canvas laid over the window content.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.Silverlight
{
    public class C1DragDropManager
    {
        private readonly Dictionary<UIElement, ModifierKeys> _sources = new Dictionary<UIElement, ModifierKeys>();
        private readonly HashSet<UIElement> _targets = new HashSet<UIElement>();
        private readonly Popup _popup;
        private UIElement _pending;
        private Point _start;
        private UIElement _dragSource;
        private UIElement _root;
        private UIElement _overTarget;

        public event DragDropEventHandler DragOver;
        public event DragDropEventHandler DragLeave;
        public event DragDropEventHandler DragDrop;

        public C1DragDropManager()
        {
            Canvas = new Canvas { IsHitTestVisible = false };
            SourceMarker = new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) };
            TargetMarker = new Border { BorderBrush = Brushes.Orange, BorderThickness = new Thickness(2) };
            Canvas.Children.Add(SourceMarker);
            Canvas.Children.Add(TargetMarker);
            _popup = new Popup { Child = Canvas, AllowsTransparency = true, IsHitTestVisible = false, Placement = PlacementMode.Relative };
        }

        public Canvas Canvas { get; private set; }
        public Border SourceMarker { get; private set; }
        public Border TargetMarker { get; private set; }

        public void RegisterDragSource(UIElement source, DragDropEffect effect)
        {
            RegisterDragSource(source, effect, ModifierKeys.None);
        }

        public void RegisterDragSource(UIElement source, DragDropEffect effect, ModifierKeys modifiers)
        {
            bool known = _sources.ContainsKey(source);
            if (effect == DragDropEffect.None)
            {
                if (known)
                {
                    _sources.Remove(source);
                    source.RemoveHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Source_MouseDown));
                    source.RemoveHandler(UIElement.MouseMoveEvent, new MouseEventHandler(Source_MouseMove));
                    source.RemoveHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Source_MouseUp));
                }
                return;
            }
            _sources[source] = modifiers;
            if (!known)
            {
                source.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Source_MouseDown), true);
                source.AddHandler(UIElement.MouseMoveEvent, new MouseEventHandler(Source_MouseMove), true);
                source.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Source_MouseUp), true);
            }
        }

        public void RegisterDropTarget(UIElement target, bool register)
        {
            if (register)
                _targets.Add(target);
            else
                _targets.Remove(target);
        }

        private void Source_MouseDown(object sender, MouseButtonEventArgs e)
        {
            UIElement source = (UIElement)sender;
            ModifierKeys modifiers;
            if (_dragSource == null && _sources.TryGetValue(source, out modifiers) && Keyboard.Modifiers == modifiers)
            {
                _pending = source;
                _start = e.GetPosition(source);
            }
        }

        private void Source_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragSource == null)
            {
                if (_pending != sender || e.LeftButton != MouseButtonState.Pressed)
                    return;
                Vector moved = e.GetPosition(_pending) - _start;
                if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                    return;
                if (!BeginDrag(_pending))
                    return;
            }
            if (sender != _dragSource)
                return;
            Point position = e.GetPosition(_root);
            UIElement target = FindTarget(position);
            if (target != _overTarget)
                LeaveTarget(position);
            _overTarget = target;
            if (target != null)
            {
                PlaceMarker(TargetMarker, target);
                DragOver?.Invoke(this, new DragDropEventArgs(target, _root, position));
            }
        }

        private void Source_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _pending = null;
            if (sender != _dragSource)
                return;
            Point position = e.GetPosition(_root);
            if (_overTarget != null)
                DragDrop?.Invoke(this, new DragDropEventArgs(_overTarget, _root, position));
            LeaveTarget(position);
            EndDrag();
        }

        private bool BeginDrag(UIElement source)
        {
            Window window = Window.GetWindow(source);
            _root = window != null ? window.Content as UIElement : null;
            if (_root == null)
                return false;
            _dragSource = source;
            _pending = null;
            source.CaptureMouse();
            Canvas.Width = _root.RenderSize.Width;
            Canvas.Height = _root.RenderSize.Height;
            _popup.PlacementTarget = _root;
            _popup.IsOpen = true;
            PlaceMarker(SourceMarker, source);
            return true;
        }

        private void EndDrag()
        {
            UIElement source = _dragSource;
            _dragSource = null;
            _overTarget = null;
            _popup.IsOpen = false;
            source.ReleaseMouseCapture();
        }

        private void LeaveTarget(Point position)
        {
            if (_overTarget == null)
                return;
            UIElement left = _overTarget;
            _overTarget = null;
            TargetMarker.Width = TargetMarker.Height = 0;
            DragLeave?.Invoke(this, new DragDropEventArgs(left, _root, position));
        }

        private UIElement FindTarget(Point position)
        {
            HitTestResult hit = VisualTreeHelper.HitTest(_root, position);
            DependencyObject current = hit != null ? hit.VisualHit : null;
            while (current != null)
            {
                UIElement element = current as UIElement;
                if (element != null && _targets.Contains(element))
                    return element;
                current = VisualTreeHelper.GetParent(current);
            }
            return null;
        }

        private void PlaceMarker(Border marker, UIElement element)
        {
            Point origin = element.TransformToVisual(_root).Transform(new Point());
            Canvas.SetLeft(marker, origin.X);
            Canvas.SetTop(marker, origin.Y);
            marker.Width = element.RenderSize.Width;
            marker.Height = element.RenderSize.Height;
        }
    }
}
