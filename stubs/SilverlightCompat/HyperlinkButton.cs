// Stand-in for Silverlight's System.Windows.Controls.HyperlinkButton: a button shown as a link;
// a click raises Click and then opens NavigateUri, if set, in the browser.
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class HyperlinkButton : ButtonBase
    {
        public static readonly DependencyProperty NavigateUriProperty =
            DependencyProperty.Register("NavigateUri", typeof(Uri), typeof(HyperlinkButton), new PropertyMetadata(null));
        public static readonly DependencyProperty TargetNameProperty =
            DependencyProperty.Register("TargetName", typeof(string), typeof(HyperlinkButton), new PropertyMetadata(null));

        static HyperlinkButton()
        {
            FrameworkElementFactory presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            presenter.SetValue(TextBlock.TextDecorationsProperty, TextDecorations.Underline);
            TemplateProperty.OverrideMetadata(typeof(HyperlinkButton), new FrameworkPropertyMetadata(new ControlTemplate(typeof(HyperlinkButton)) { VisualTree = presenter }));
            ForegroundProperty.OverrideMetadata(typeof(HyperlinkButton), new FrameworkPropertyMetadata(Brushes.Blue));
            CursorProperty.OverrideMetadata(typeof(HyperlinkButton), new FrameworkPropertyMetadata(Cursors.Hand));
        }

        public Uri NavigateUri
        {
            get { return (Uri)GetValue(NavigateUriProperty); }
            set { SetValue(NavigateUriProperty, value); }
        }

        public string TargetName
        {
            get { return (string)GetValue(TargetNameProperty); }
            set { SetValue(TargetNameProperty, value); }
        }

        /// <summary>
        /// This stub ignores TargetName and opens only an absolute NavigateUri, in the default
        /// browser. Silverlight opens the page in the window or frame named by TargetName.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            Uri uri = NavigateUri;
            if (uri != null && uri.IsAbsoluteUri)
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
