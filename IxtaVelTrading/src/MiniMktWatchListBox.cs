/*
 * A ListBox that builds its own item containers and wires each one up when it first loads. On
 * load, a container starts forwarding right-button-down and left-button-up mouse events through
 * this control's public events and gets a tooltip from its MWData. If DragDropMgr is set, the
 * container's first visual child Border is also registered as a drag source and drop target;
 * unloading re-registers that border with no effect and the target turned off. DragDropMgr must be
 * assigned before items load, or their borders are never registered.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight;

namespace IxtaVel.Trading
{
    public class MiniMktWatchListBox : ListBox
    {
        public C1DragDropManager DragDropMgr;

        /// <summary>
        /// Each container copies ItemContainerStyle when one is set. Load and unload handlers are
        /// attached here, before the container has a template or data.
        /// </summary>
        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            ListBoxItem item = new ListBoxItem();
            if (this.ItemContainerStyle != null)
            {
                item.Style = this.ItemContainerStyle;
            }
            item.Loaded += new RoutedEventHandler(OnItemLoaded);
            item.Unloaded += new RoutedEventHandler(OnItemUnLoaded);


            return item;
        }


        private void OnItemLoaded(object sender, RoutedEventArgs e)
        {
            ListBoxItem item = sender as ListBoxItem;
            // The Loaded handler removes itself, so a container that loads again does not get its
            // mouse handlers attached twice.
            item.Loaded -= new RoutedEventHandler(OnItemLoaded);
            item.MouseRightButtonDown += new MouseButtonEventHandler(item_MouseRightButtonDown);
            item.MouseLeftButtonUp += new MouseButtonEventHandler(item_MouseLeftButtonUp);

            MWData msdata = item.DataContext as MWData;
            if (msdata != null)
                ToolTipService.SetToolTip(item, msdata.ScripDetail.MWSecurityDesc);

            if (DragDropMgr != null)
            {
                // Relies on the container template's root being a Border; any other root type
                // makes this cast yield null.
                Border _dragborder = VisualTreeHelper.GetChild(item, 0) as Border;
                DragDropMgr.RegisterDragSource(_dragborder, DragDropEffect.Copy, ModifierKeys.None);
                DragDropMgr.RegisterDropTarget(_dragborder, true);
            }
        }

        private void OnItemUnLoaded(object sender, RoutedEventArgs e)
        {
            ListBoxItem item = sender as ListBoxItem;
            item.Unloaded -= new RoutedEventHandler(OnItemUnLoaded);
            if (DragDropMgr != null)
            {
                Border _dragborder = VisualTreeHelper.GetChild(item, 0) as Border;
                // Re-registers the same border with DragDropEffect.None and drop target false
                // rather than removing it.
                DragDropMgr.RegisterDragSource(_dragborder, DragDropEffect.None, ModifierKeys.None);
                DragDropMgr.RegisterDropTarget(_dragborder, false);
            }
        }

        /// <summary>
        /// These empty overrides do not call the base, so the ListBox's own key handling does not
        /// run for this control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {

        }

        protected override void OnKeyUp(KeyEventArgs e)
        {

        }

        void item_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeOnMouseRightButton(sender, e);
        }

        /// <summary>
        /// Raised with the ListBoxItem container as sender, not this list box.
        /// </summary>
        public event MouseButtonEventHandler OnMouseRightButton;
        public void InvokeOnMouseRightButton(object sender, MouseButtonEventArgs e)
        {
            MouseButtonEventHandler ev = OnMouseRightButton;
            if (ev != null)
                ev(sender, e);
        }


        void item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            InvokeOnMouseLeftButton(sender, e);
        }

        public event MouseButtonEventHandler OnMouseLeftButton;
        void InvokeOnMouseLeftButton(object sender, MouseButtonEventArgs e)
        {
            MouseButtonEventHandler ev = OnMouseLeftButton;
            if (ev != null)
                ev(sender, e);
        }
    }
}
