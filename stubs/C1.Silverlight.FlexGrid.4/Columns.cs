// Stand-in for the ComponentOne C1.Silverlight.FlexGrid Column, Row and their collections: a column
// binds a property of the items (Binding, PropertyInfo) or shows a CellTemplate, with a name,
// header, foreground, width, alignment and visibility; a row is one item.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace C1.Silverlight.FlexGrid
{
    public class Column
    {
        private bool _visible = true;
        private GridLength _width = GridLength.Auto;
        private string _header;

        internal C1FlexGrid Grid { get; set; }
        internal bool IsGenerated { get; set; }

        public Binding Binding { get; set; }
        public string ColumnName { get; set; }
        public string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                if (Grid != null)
                    Grid.ScheduleRebuild();
            }
        }

        public Brush Foreground { get; set; }
        public DataTemplate CellTemplate { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Left;

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                    return;
                _visible = value;
                if (Grid != null)
                    Grid.ScheduleRebuild();
            }
        }

        public GridLength Width
        {
            get { return _width; }
            set
            {
                _width = value;
                if (Grid != null)
                    Grid.OnColumnWidthChanged(this);
            }
        }

        // The item property the column's binding ends on, or null when it cannot be resolved.
        public PropertyInfo PropertyInfo
        {
            get
            {
                if (Binding == null || Binding.Path == null || string.IsNullOrEmpty(Binding.Path.Path) || Grid == null)
                    return null;
                System.Type type = Grid.ItemType;
                PropertyInfo property = null;
                foreach (string part in Binding.Path.Path.Split('.'))
                {
                    if (type == null)
                        return null;
                    property = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                    if (property == null)
                        return null;
                    type = property.PropertyType;
                }
                return property;
            }
        }
    }

    public class ColumnCollection : ObservableCollection<Column>
    {
        private readonly C1FlexGrid _grid;

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        protected override void InsertItem(int index, Column item)
        {
            item.Grid = _grid;
            base.InsertItem(index, item);
            _grid.ScheduleRebuild();
        }

        protected override void SetItem(int index, Column item)
        {
            item.Grid = _grid;
            base.SetItem(index, item);
            _grid.ScheduleRebuild();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
            _grid.ScheduleRebuild();
        }

        protected override void ClearItems()
        {
            foreach (Column column in this)
                column.Grid = null;
            base.ClearItems();
            _grid.ScheduleRebuild();
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
            _grid.ScheduleRebuild();
        }
    }

    public class Row
    {
        internal Row(object dataItem)
        {
            DataItem = dataItem;
        }

        public object DataItem { get; private set; }
    }

    /// <summary>
    /// Rows here only mirror ItemsSource and cannot be added or removed, unlike C1FlexGrid, whose
    /// row collection can also hold unbound rows added in code.
    /// </summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly List<Row> _rows = new List<Row>();

        public int Count
        {
            get { return _rows.Count; }
        }

        public Row this[int index]
        {
            get { return _rows[index]; }
        }

        internal void Reset(IEnumerable items)
        {
            _rows.Clear();
            if (items != null)
                _rows.AddRange(items.Cast<object>().Select(i => new Row(i)));
        }

        internal int IndexOf(object item)
        {
            return item == null ? -1 : _rows.FindIndex(r => Equals(r.DataItem, item));
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
