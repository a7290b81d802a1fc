// Stand-in for Silverlight's Application.Host (Source, Content.ActualWidth/ActualHeight),
// Application.RootVisual and Application.IsRunningOutOfBrowser, as extension members on WPF's
// Application: the host is the main window, its root visual the window's content, and the
// application always runs out of the browser. Source is the package's address on its host web
// site, the program's setting "Application.Host.Source".
using System;
using System.Configuration;
using System.Windows.Interop;

namespace System.Windows
{
    public static class ApplicationExtensions
    {
        extension(Application app)
        {
            public SilverlightHost Host => new SilverlightHost(app);

            public UIElement RootVisual => app.MainWindow != null ? app.MainWindow.Content as UIElement : null;

            public bool IsRunningOutOfBrowser => true;
        }
    }
}

namespace System.Windows.Interop
{
    public sealed class SilverlightHost
    {
        internal SilverlightHost(Application app)
        {
            Content = new Content(app);
        }

        // Where the application was started from (Silverlight: the URI of the .xap).
        public Uri Source
        {
            get { return new Uri(ConfigurationManager.AppSettings["Application.Host.Source"]); }
        }

        public Content Content { get; private set; }
    }

    public sealed class Content
    {
        private readonly Application _app;

        internal Content(Application app)
        {
            _app = app;
        }

        private FrameworkElement Root
        {
            get { return _app.MainWindow != null ? _app.MainWindow.Content as FrameworkElement : null; }
        }

        public double ActualWidth
        {
            get { return Root != null ? Root.ActualWidth : 0; }
        }

        public double ActualHeight
        {
            get { return Root != null ? Root.ActualHeight : 0; }
        }
    }
}
