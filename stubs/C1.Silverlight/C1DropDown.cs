// Stand-in for the ComponentOne C1.Silverlight C1DropDown and C1DropDownButton: a header with a
// toggle button that opens the content in a popup above or below it (DropDownDirection), of
// DropDownHeight, closing on an outside click when AutoClose is set.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace C1.Silverlight
{
    public class C1DropDown : HeaderedContentControl
    {
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(C1DropDown),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty DropDownDirectionProperty =
            DependencyProperty.Register("DropDownDirection", typeof(DropDownDirection), typeof(C1DropDown),
                new PropertyMetadata(DropDownDirection.ForceBelow));
        public static readonly DependencyProperty AutoCloseProperty =
            DependencyProperty.Register("AutoClose", typeof(bool), typeof(C1DropDown), new PropertyMetadata(true));
        public static readonly DependencyProperty DropDownHeightProperty =
            DependencyProperty.Register("DropDownHeight", typeof(double), typeof(C1DropDown), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty ShowButtonProperty =
            DependencyProperty.Register("ShowButton", typeof(bool), typeof(C1DropDown), new PropertyMetadata(true));

        static C1DropDown()
        {
            TemplateProperty.OverrideMetadata(typeof(C1DropDown), new FrameworkPropertyMetadata(CreateTemplate()));
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public DropDownDirection DropDownDirection
        {
            get { return (DropDownDirection)GetValue(DropDownDirectionProperty); }
            set { SetValue(DropDownDirectionProperty, value); }
        }

        public bool AutoClose
        {
            get { return (bool)GetValue(AutoCloseProperty); }
            set { SetValue(AutoCloseProperty, value); }
        }

        public double DropDownHeight
        {
            get { return (double)GetValue(DropDownHeightProperty); }
            set { SetValue(DropDownHeightProperty, value); }
        }

        public bool ShowButton
        {
            get { return (bool)GetValue(ShowButtonProperty); }
            set { SetValue(ShowButtonProperty, value); }
        }

        private static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory root = new FrameworkElementFactory(typeof(DockPanel));

            FrameworkElementFactory button = new FrameworkElementFactory(typeof(ToggleButton));
            button.SetValue(DockPanel.DockProperty, Dock.Right);
            button.SetValue(ContentControl.ContentProperty, "\u25BE");
            button.SetBinding(ToggleButton.IsCheckedProperty, Parent(IsDropDownOpenProperty, null, BindingMode.TwoWay));
            button.SetBinding(UIElement.VisibilityProperty, Parent(ShowButtonProperty, new BooleanToVisibilityConverter(), BindingMode.OneWay));
            root.AppendChild(button);

            FrameworkElementFactory popup = new FrameworkElementFactory(typeof(Popup));
            popup.SetBinding(Popup.IsOpenProperty, Parent(IsDropDownOpenProperty, null, BindingMode.TwoWay));
            popup.SetBinding(Popup.StaysOpenProperty, Parent(AutoCloseProperty, new NotConverter(), BindingMode.OneWay));
            popup.SetBinding(Popup.PlacementProperty, Parent(DropDownDirectionProperty, new PlacementConverter(), BindingMode.OneWay));
            popup.SetBinding(FrameworkElement.HeightProperty, Parent(DropDownHeightProperty, null, BindingMode.OneWay));
            popup.SetBinding(FrameworkElement.MinWidthProperty, Parent(FrameworkElement.ActualWidthProperty, null, BindingMode.OneWay));
            FrameworkElementFactory content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(ContentPresenter.ContentSourceProperty, "Content");
            popup.AppendChild(content);
            root.AppendChild(popup);

            FrameworkElementFactory header = new FrameworkElementFactory(typeof(ContentPresenter));
            header.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            root.AppendChild(header);

            return new ControlTemplate(typeof(C1DropDown)) { VisualTree = root };
        }

        private static Binding Parent(DependencyProperty property, IValueConverter converter, BindingMode mode)
        {
            return new Binding { Path = new PropertyPath(property), RelativeSource = RelativeSource.TemplatedParent, Converter = converter, Mode = mode };
        }

        private sealed class NotConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return !(bool)value;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return !(bool)value;
            }
        }

        private sealed class PlacementConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return (DropDownDirection)value == DropDownDirection.ForceAbove ? PlacementMode.Top : PlacementMode.Bottom;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return (PlacementMode)value == PlacementMode.Top ? DropDownDirection.ForceAbove : DropDownDirection.ForceBelow;
            }
        }
    }

    public class C1DropDownButton : C1DropDown
    {
    }
}
