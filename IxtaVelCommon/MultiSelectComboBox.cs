/*
 * Builds a multi-select drop-down in code: a toggle button with a popup that holds a checked list.
 * The popup's IsOpen is bound two-way to the button's IsChecked. Clicking the button opens it, and
 * a click outside closes it and unchecks the button. Every change in the list's selection rewrites
 * the button text and passes the event on. ItemsSource, DisplayMemberPath, SelectedValuePath and
 * SelectedItems forward to the inner list.
 */
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace IxtaVel.Common
{
    /// <summary>
    /// Drop-down holding a CheckedListBox: the button shows the checked items, the list lets the
    /// user check several. OnSelectionChanged is raised by the list (sender is the CheckedListBox).
    /// </summary>
    public class MultiSelectComboBox : UserControl
    {
        private readonly CheckedListBox lstItems = new CheckedListBox();
        private readonly ToggleButton btnDropDown = new ToggleButton();

        /// <summary>
        /// Raised after the button text is updated, so handlers see the new caption.
        /// </summary>
        public event SelectionChangedEventHandler OnSelectionChanged;

        public MultiSelectComboBox()
        {
            btnDropDown.HorizontalContentAlignment = HorizontalAlignment.Left;
            Popup objPopup = new Popup
            {
                PlacementTarget = btnDropDown,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
                Child = new Border
                {
                    BorderThickness = new Thickness(1),
                    BorderBrush = System.Windows.Media.Brushes.Gray,
                    Child = new ScrollViewer { MaxHeight = 200, Content = lstItems }
                }
            };
            // TwoWay so that when the popup closes itself (StaysOpen false), the button unchecks
            // and the next click reopens it.
            objPopup.SetBinding(Popup.IsOpenProperty, new Binding("IsChecked") { Source = btnDropDown, Mode = BindingMode.TwoWay });
            // Tracks ActualWidth, so the list widens again whenever layout resizes the button.
            objPopup.SetBinding(FrameworkElement.MinWidthProperty, new Binding("ActualWidth") { Source = btnDropDown });
            lstItems.SelectionChanged += lstItems_SelectionChanged;

            Grid objRoot = new Grid();
            objRoot.Children.Add(btnDropDown);
            objRoot.Children.Add(objPopup);
            Content = objRoot;
        }

        public IEnumerable ItemsSource
        {
            get { return lstItems.ItemsSource; }
            set { lstItems.ItemsSource = value; }
        }

        public string DisplayMemberPath
        {
            get { return lstItems.DisplayMemberPath; }
            set { lstItems.DisplayMemberPath = value; }
        }

        public string SelectedValuePath
        {
            get { return lstItems.SelectedValuePath; }
            set { lstItems.SelectedValuePath = value; }
        }

        public IList SelectedItems
        {
            get { return lstItems.SelectedItems; }
        }

        private void lstItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Example: checked items whose Name property is "NSE" and "MCX", with
            // DisplayMemberPath "Name", give "NSE, MCX"; no checked items give an empty caption.
            btnDropDown.Content = string.Join(", ", lstItems.SelectedItems.Cast<object>()
                .Select(item => DisplayText(item)));
            // Copied to a local so an unsubscribe between the null check and the call cannot cause
            // a null call.
            SelectionChangedEventHandler handler = OnSelectionChanged;
            if (handler != null)
                handler(lstItems, e);
        }

        private string DisplayText(object item)
        {
            // A null item gives an empty string through Convert.ToString.
            if (item == null || string.IsNullOrEmpty(DisplayMemberPath))
                return System.Convert.ToString(item);
            // Only a plain property on the item's own type is found; a dotted path such as "A.B"
            // finds none and the item's ToString is used.
            System.Reflection.PropertyInfo objProperty = item.GetType().GetProperty(DisplayMemberPath);
            return objProperty == null ? System.Convert.ToString(item) : System.Convert.ToString(objProperty.GetValue(item, null));
        }
    }
}
