/*
 * Lists the validation messages found under one element of a screen, as red, wrapped lines in a
 * scrolling window. Each display clears the list and walks the element's logical tree, parent
 * before children. At each element it adds every field error of the view model in its DataContext,
 * once for each distinct view model, and then that element's binding errors. It then positions and
 * shows itself. The element is held until CleanUp drops it; after that a display shows an empty
 * list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// Window listing the validation errors of a screen: the errors of every view model bound
    /// under the screen's layout root, then any binding errors of its controls.
    /// </summary>
    public class ValidationWindow : C1Window
    {
        /// <summary>
        /// The walk starts from this element on every display. Once CleanUp sets it to null,
        /// DisplayValidation skips the walk.
        /// </summary>
        private FrameworkElement layoutRoot;
        /// <summary>
        /// Bound as the list's ItemsSource, so messages added during the walk show without
        /// rebinding. AddMessages keeps its entries non-empty and distinct.
        /// </summary>
        private readonly ObservableCollection<string> lstMessages = new ObservableCollection<string>();

        public ValidationWindow(FrameworkElement layoutRoot, double width, double height, string title)
        {
            this.layoutRoot = layoutRoot;
            Width = width;
            Height = height;
            Header = title;
            ItemsControl itcMessages = new ItemsControl { ItemsSource = lstMessages, Margin = new Thickness(8) };
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
            // A Binding with no path binds each TextBlock to its item itself, which is the message
            // string.
            text.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding());
            text.SetValue(TextBlock.ForegroundProperty, Brushes.Red);
            text.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            text.SetValue(MarginProperty, new Thickness(0, 2, 0, 2));
            itcMessages.ItemTemplate = new DataTemplate { VisualTree = text };
            Content = new ScrollViewer { Content = itcMessages, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        /// <summary>
        /// Collects the errors and shows the window with its windowAnchor on the anchor point of
        /// element. iOffset is passed as 0 by every caller.
        /// </summary>
        public void DisplayValidation(Anchor anchor, FrameworkElement element, Anchor windowAnchor, bool modal, int iOffset = 0)
        {
            // Cleared first so that showing the window again does not keep the previous display's
            // messages.
            lstMessages.Clear();
            if (layoutRoot != null)
            {
                List<BaseViewModel> lstViewModels = new List<BaseViewModel>();
                CollectErrors(layoutRoot, lstViewModels);
            }
            Position(anchor, element, windowAnchor);
            if (modal)
                ShowModal();
            else
                Show();
        }

        /// <summary>
        /// Lets go of the screen once the window is no longer needed.
        /// </summary>
        public void CleanUp()
        {
            lstMessages.Clear();
            layoutRoot = null;
        }

        private void CollectErrors(DependencyObject element, List<BaseViewModel> lstViewModels)
        {
            FrameworkElement fe = element as FrameworkElement;
            if (fe != null)
            {
                BaseViewModel viewModel = fe.DataContext as BaseViewModel;
                // A DataContext set on a parent is inherited by every element below it. Without
                // the Contains check the same view model would be met at each of those elements,
                // so its errors are read only the first time.
                if (viewModel != null && !lstViewModels.Contains(viewModel))
                {
                    lstViewModels.Add(viewModel);
                    foreach (string strField in viewModel.GetErrorFieldList(null))
                        AddMessages(viewModel.GetErrors(strField));
                }
                foreach (ValidationError error in Validation.GetErrors(fe))
                    AddMessages(new object[] { error.ErrorContent });
            }
            // Logical children can be plain objects such as strings. Only dependency objects are
            // walked.
            foreach (object child in LogicalTreeHelper.GetChildren(element))
            {
                DependencyObject dependencyChild = child as DependencyObject;
                if (dependencyChild != null)
                    CollectErrors(dependencyChild, lstViewModels);
            }
        }

        private void AddMessages(IEnumerable errors)
        {
            if (errors == null)
                return;
            foreach (object error in errors)
            {
                // Convert.ToString gives an empty string for null, so null errors are skipped
                // along with empty ones. A text already listed, such as the same message from two
                // view models, shows once.
                string message = System.Convert.ToString(error);
                if (!string.IsNullOrEmpty(message) && !lstMessages.Contains(message))
                    lstMessages.Add(message);
            }
        }
    }
}
