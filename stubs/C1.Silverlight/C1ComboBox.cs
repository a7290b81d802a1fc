// Stand-in for the ComponentOne C1.Silverlight C1ComboBox and C1ComboBoxItem: a WPF ComboBox that
// also raises SelectedItemChanged and SelectedIndexChanged with the old and new values.
using System;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1ComboBox : ComboBox
    {
        private object _lastItem;
        private int _lastIndex = -1;

        public event EventHandler<PropertyChangedEventArgs<object>> SelectedItemChanged;
        public event EventHandler<PropertyChangedEventArgs<int>> SelectedIndexChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            object oldItem = _lastItem;
            int oldIndex = _lastIndex;
            _lastItem = SelectedItem;
            _lastIndex = SelectedIndex;
            if (!Equals(oldItem, _lastItem))
                SelectedItemChanged?.Invoke(this, new PropertyChangedEventArgs<object>(oldItem, _lastItem));
            if (oldIndex != _lastIndex)
                SelectedIndexChanged?.Invoke(this, new PropertyChangedEventArgs<int>(oldIndex, _lastIndex));
        }

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new C1ComboBoxItem();
        }
    }

    public class C1ComboBoxItem : ComboBoxItem
    {
    }
}
