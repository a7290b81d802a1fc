// Stand-in for the ComponentOne C1.Silverlight C1Window: a content control shown as a floating
// window (here hosted in a WPF Window), positioned against an element, modal or not; setting
// DialogResult closes it, and Closing can cancel the close.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1Window : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(C1Window),
                new PropertyMetadata(null, (d, e) => ((C1Window)d).UpdateTitle()));

        private Window _host;
        private Window _owner;
        private bool _modal;
        private Anchor _anchor;
        private FrameworkElement _anchorElement;
        private Anchor _anchorTo;
        private bool _center;
        private MessageBoxResult _dialogResult = MessageBoxResult.None;

        public event CancelEventHandler Closing;
        public event EventHandler Closed;

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public MessageBoxResult DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                Close();
            }
        }

        public void Show()
        {
            Open(false);
        }

        public void ShowModal()
        {
            Open(true);
        }

        // Places the window so that its own anchor point lies on the given anchor point of element.
        public void Position(Anchor anchor, FrameworkElement element, Anchor windowAnchor)
        {
            _anchor = anchor;
            _anchorElement = element;
            _anchorTo = windowAnchor;
            _center = false;
            if (_host != null && _host.IsLoaded)
                ApplyPosition();
        }

        public void CenterOnScreen()
        {
            _center = true;
            _anchorElement = null;
            if (_host != null && _host.IsLoaded)
                ApplyPosition();
        }

        public void Close()
        {
            if (_host != null)
                _host.Close();
        }

        private void Open(bool modal)
        {
            if (_host != null)
            {
                _host.Activate();
                return;
            }
            _modal = modal;
            _host = new Window();
            _host.Content = this;
            _host.ShowInTaskbar = false;
            _host.SizeToContent = double.IsNaN(Width) || double.IsNaN(Height) ? SizeToContent.WidthAndHeight : SizeToContent.Manual;
            UpdateTitle();
            _owner = Application.Current != null ? Application.Current.MainWindow : null;
            if (_owner != null && _owner != _host && _owner.IsLoaded)
                _host.Owner = _owner;
            else
                _owner = null;
            _host.Loaded += (s, e) => ApplyPosition();
            _host.Closing += Host_Closing;
            _host.Closed += Host_Closed;
            if (_modal && _owner != null)
                _owner.IsEnabled = false;
            _host.Show();
        }

        private void Host_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            Closing?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void Host_Closed(object sender, EventArgs e)
        {
            if (_modal && _owner != null)
            {
                _owner.IsEnabled = true;
                _owner.Activate();
            }
            _host.Content = null;
            _host = null;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateTitle()
        {
            if (_host != null)
                _host.Title = Header == null ? string.Empty : Header.ToString();
        }

        private void ApplyPosition()
        {
            if (_host == null)
                return;
            if (_anchorElement != null && PresentationSource.FromVisual(_anchorElement) != null)
            {
                Point target = _anchorElement.PointToScreen(AnchorPoint(_anchor, _anchorElement.ActualWidth, _anchorElement.ActualHeight));
                PresentationSource source = PresentationSource.FromVisual(_anchorElement);
                target = source.CompositionTarget.TransformFromDevice.Transform(target);
                Point own = AnchorPoint(_anchorTo, _host.ActualWidth, _host.ActualHeight);
                _host.Left = target.X - own.X;
                _host.Top = target.Y - own.Y;
            }
            else if (_center)
            {
                _host.Left = (SystemParameters.WorkArea.Width - _host.ActualWidth) / 2 + SystemParameters.WorkArea.Left;
                _host.Top = (SystemParameters.WorkArea.Height - _host.ActualHeight) / 2 + SystemParameters.WorkArea.Top;
            }
        }

        internal static Point AnchorPoint(Anchor anchor, double width, double height)
        {
            switch (anchor)
            {
                case Anchor.BottomRight:
                    return new Point(width, height);
                case Anchor.Left:
                    return new Point(0, height / 2);
                case Anchor.Bottom:
                    return new Point(width / 2, height);
                default:
                    return new Point(width / 2, height / 2);
            }
        }
    }
}
