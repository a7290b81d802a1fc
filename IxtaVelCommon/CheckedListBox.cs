/*
 * Makes a list box whose item containers are drawn as a single check box. The check state and the
 * item's selection are one two-way bound value, so reading SelectedItems gives the checked items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace IxtaVel.Common
{
    /// <summary>
    /// List box that shows a check box before each item; checking an item selects it, and any
    /// number of items may be checked.
    /// </summary>
    public class CheckedListBox : ListBox
    {
        public CheckedListBox()
        {
            // In Multiple mode a click toggles one item without clearing the others, as a check
            // box does.
            SelectionMode = SelectionMode.Multiple;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new CheckedListBoxItem();
        }

        /// <summary>
        /// An item that is already a CheckedListBoxItem is used as its own container and is not
        /// wrapped again.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is CheckedListBoxItem;
        }

        private class CheckedListBoxItem : ListBoxItem
        {
            public CheckedListBoxItem()
            {
                FrameworkElementFactory check = new FrameworkElementFactory(typeof(CheckBox));
                // Two-way binding to the templated parent's IsSelected means clicking the box
                // selects the item, and selecting it from code ticks the box.
                check.SetBinding(ToggleButton.IsCheckedProperty,
                    new Binding("IsSelected") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
                // The item's content, template and selector pass into the check box, so the item
                // shows as the box's label.
                check.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(ContentProperty));
                check.SetValue(ContentControl.ContentTemplateProperty, new TemplateBindingExtension(ContentTemplateProperty));
                check.SetValue(ContentControl.ContentTemplateSelectorProperty, new TemplateBindingExtension(ContentTemplateSelectorProperty));
                check.SetValue(MarginProperty, new Thickness(2));
                // The template holds only the check box, so the usual item highlight is not drawn.
                Template = new ControlTemplate(typeof(ListBoxItem)) { VisualTree = check };
            }
        }
    }
}
