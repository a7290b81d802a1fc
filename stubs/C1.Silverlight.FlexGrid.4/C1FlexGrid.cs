// Stand-in for the ComponentOne C1.Silverlight.FlexGrid C1FlexGrid: a scrolling grid of cells, one
// row per item of ItemsSource and one grid column per visible Column, each cell a Border filled by
// the CellFactory (CreateCellContent, ApplyCellStyles, DisposeCell). It keeps a single selected row
// (SelectedIndex/SelectedItem, SelectedItemChanged), a scroll position (ScrollPositionChanged), an
// XML column layout (order and visibility) and, when AutoGenerateColumns is set, a column per
// public property of the items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

namespace C1.Silverlight.FlexGrid
{
    public class C1FlexGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(C1FlexGrid),
                new PropertyMetadata(null, (d, e) => ((C1FlexGrid)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        private readonly ScrollViewer _scroll = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Focusable = false };
        private readonly Grid _cells = new Grid();
        private readonly List<Border> _cellBorders = new List<Border>();
        private readonly ColumnCollection _columns;
        private readonly RowCollection _rows = new RowCollection();
        private CellFactory _cellFactory = new CellFactory();
        private int _selectedIndex = -1;
        private bool _rebuildPending;
        private Point _scrollPosition;

        public event EventHandler SelectedItemChanged;
        public event EventHandler ScrollPositionChanged;

        /// <summary>
        /// The grid can take focus, but this stub handles no keys, unlike C1FlexGrid, which moves
        /// the selection with the arrow keys.
        /// </summary>
        static C1FlexGrid()
        {
            FocusableProperty.OverrideMetadata(typeof(C1FlexGrid), new FrameworkPropertyMetadata(true));
        }

        public C1FlexGrid()
        {
            _columns = new ColumnCollection(this);
            _scroll.Content = _cells;
            _scroll.ScrollChanged += (s, e) =>
            {
                Point position = new Point(_scroll.HorizontalOffset, _scroll.VerticalOffset);
                if (position != _scrollPosition)
                {
                    _scrollPosition = position;
                    ScrollPositionChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            AddVisualChild(_scroll);
            AutoGenerateColumns = true;
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public bool AutoGenerateColumns { get; set; }

        public ColumnCollection Columns
        {
            get { return _columns; }
        }

        public RowCollection Rows
        {
            get { return _rows; }
        }

        public CellFactory CellFactory
        {
            get { return _cellFactory; }
            set
            {
                _cellFactory = value ?? new CellFactory();
                ScheduleRebuild();
            }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                int index = value < -1 || value >= _rows.Count ? -1 : value;
                if (index == _selectedIndex)
                    return;
                _selectedIndex = index;
                RestyleCells();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get { return _selectedIndex < 0 ? null : _rows[_selectedIndex].DataItem; }
            set { SelectedIndex = _rows.IndexOf(value); }
        }

        /// <summary>
        /// This stub keeps one selected row, so the list holds at most one item, unlike C1FlexGrid,
        /// whose selection modes can also select a range or a set of rows.
        /// </summary>
        public IList SelectedItems
        {
            get { return _selectedIndex < 0 ? new object[0] : new[] { SelectedItem }; }
        }

        public Point ScrollPosition
        {
            get { return _scrollPosition; }
            set
            {
                _scroll.ScrollToHorizontalOffset(value.X);
                _scroll.ScrollToVerticalOffset(value.Y);
            }
        }

        // The order and visibility of the columns as "<Columns><Column ColumnName=".." Visible=".." />...</Columns>";
        // columns named in the layout move to its order, the others follow.
        public string ColumnLayout
        {
            get
            {
                StringBuilder layout = new StringBuilder("<Columns>");
                foreach (Column column in _columns)
                    layout.Append(new XElement("Column", new XAttribute("ColumnName", column.ColumnName ?? string.Empty), new XAttribute("Visible", column.Visible)).ToString());
                return layout.Append("</Columns>").ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;
                int position = 0;
                foreach (XElement element in XElement.Parse(value).Elements("Column"))
                {
                    Column column = _columns.FirstOrDefault(c => c.ColumnName == (string)element.Attribute("ColumnName"));
                    if (column == null)
                        continue;
                    int current = _columns.IndexOf(column);
                    if (current != position)
                        _columns.Move(current, position);
                    XAttribute visible = element.Attribute("Visible");
                    if (visible != null)
                        column.Visible = bool.Parse(visible.Value);
                    position++;
                }
            }
        }

        public void ScrollIntoView(int row, int column)
        {
            Border cell = _cellBorders.FirstOrDefault(b => { CellRange r = CellRange.Of(b); return r != null && r.Row == row && r.Column == column; });
            if (cell != null)
                cell.BringIntoView();
        }

        internal void ScheduleRebuild()
        {
            if (_rebuildPending)
                return;
            _rebuildPending = true;
            Dispatcher.BeginInvoke(new Action(Rebuild));
        }

        internal void OnColumnWidthChanged(Column column)
        {
            int visibleIndex = _columns.Where(c => c.Visible).ToList().IndexOf(column);
            if (visibleIndex >= 0 && visibleIndex < _cells.ColumnDefinitions.Count)
                _cells.ColumnDefinitions[visibleIndex].Width = column.Width;
        }

        internal Type ItemType
        {
            get
            {
                IEnumerable source = ItemsSource;
                if (source == null)
                    return null;
                Type generic = source.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                    .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                if (generic != null && generic.GetGenericArguments()[0] != typeof(object))
                    return generic.GetGenericArguments()[0];
                object first = source.Cast<object>().FirstOrDefault();
                return first != null ? first.GetType() : null;
            }
        }

        private void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            INotifyCollectionChanged oldNotify = oldSource as INotifyCollectionChanged;
            if (oldNotify != null)
                oldNotify.CollectionChanged -= Source_CollectionChanged;
            INotifyCollectionChanged newNotify = newSource as INotifyCollectionChanged;
            if (newNotify != null)
                newNotify.CollectionChanged += Source_CollectionChanged;
            if (AutoGenerateColumns)
                GenerateColumns();
            Rebuild();
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            object selected = SelectedItem;
            Rebuild();
            int index = _rows.IndexOf(selected);
            if (index != _selectedIndex)
            {
                _selectedIndex = index;
                RestyleCells();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void GenerateColumns()
        {
            foreach (Column generated in _columns.Where(c => c.IsGenerated).ToList())
                _columns.Remove(generated);
            Type type = ItemType;
            if (type == null)
                return;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;
                _columns.Add(new Column { ColumnName = property.Name, Header = property.Name, Binding = new Binding(property.Name), IsGenerated = true });
            }
        }

        /// <summary>
        /// Each rebuild creates a Border for every row of every shown column, unlike C1FlexGrid,
        /// which creates cells only for the part in view and reuses them as it scrolls.
        /// </summary>
        private void Rebuild()
        {
            _rebuildPending = false;
            foreach (Border old in _cellBorders)
                _cellFactory.DisposeCell(this, CellRange.Of(old).Row < 0 ? CellType.ColumnHeader : CellType.Cell, old);
            _cellBorders.Clear();
            _cells.Children.Clear();
            _cells.ColumnDefinitions.Clear();
            _cells.RowDefinitions.Clear();

            _rows.Reset(ItemsSource);
            if (_selectedIndex >= _rows.Count)
                _selectedIndex = -1;

            List<Column> visible = _columns.Where(c => c.Visible).ToList();
            foreach (Column column in visible)
                _cells.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Width });
            for (int r = 0; r <= _rows.Count; r++)
                _cells.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            for (int c = 0; c < visible.Count; c++)
            {
                int columnIndex = _columns.IndexOf(visible[c]);
                AddCell(CellType.ColumnHeader, new CellRange(-1, columnIndex), 0, c);
                for (int r = 0; r < _rows.Count; r++)
                    AddCell(CellType.Cell, new CellRange(r, columnIndex), r + 1, c);
            }
        }

        private void AddCell(CellType cellType, CellRange range, int gridRow, int gridColumn)
        {
            Border border = new Border();
            CellRange.Set(border, range);
            Grid.SetRow(border, gridRow);
            Grid.SetColumn(border, gridColumn);
            // Header cells get no click handling here, so clicking a header does not sort, unlike
            // C1FlexGrid, which sorts the items on a header click when sorting is allowed.
            if (cellType == CellType.ColumnHeader)
                _cellFactory.CreateColumnHeaderContent(this, border, range);
            else
            {
                _cellFactory.CreateCellContent(this, border, range);
                // A click only selects the row, and this stub offers no in-cell editing, unlike
                // C1FlexGrid, which lets the user edit cells unless it is read-only.
                border.MouseLeftButtonDown += (s, e) => { SelectedIndex = range.Row; Focus(); };
            }
            StyleCell(cellType, range, border);
            _cellBorders.Add(border);
            _cells.Children.Add(border);
        }

        private void RestyleCells()
        {
            foreach (Border border in _cellBorders)
            {
                CellRange range = CellRange.Of(border);
                if (range.Row >= 0)
                    StyleCell(CellType.Cell, range, border);
            }
        }

        private void StyleCell(CellType cellType, CellRange range, Border border)
        {
            if (cellType == CellType.Cell)
                border.Background = range.Row == _selectedIndex ? SystemColors.HighlightBrush : null;
            _cellFactory.ApplyCellStyles(this, cellType, range, border);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _scroll;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _scroll.Measure(constraint);
            return _scroll.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _scroll.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private int _frozenColumns;
        private bool _frozenHooked;

        // The first FrozenColumns shown columns stay in place when the grid scrolls sideways.
        public int FrozenColumns
        {
            get { return _frozenColumns; }
            set
            {
                _frozenColumns = value;
                if (!_frozenHooked)
                {
                    _frozenHooked = true;
                    _scroll.ScrollChanged += (s, e) => PlaceFrozenColumns();
                    _cells.LayoutUpdated += (s, e) => PlaceFrozenColumns();
                }
                PlaceFrozenColumns();
            }
        }

        private void PlaceFrozenColumns()
        {
            foreach (Border border in _cellBorders)
            {
                bool frozen = Grid.GetColumn(border) < _frozenColumns;
                double offset = frozen ? _scroll.HorizontalOffset : 0;
                TranslateTransform shift = border.RenderTransform as TranslateTransform;
                if (shift == null || shift.X != offset)
                    border.RenderTransform = new TranslateTransform(offset, 0);
                if (Panel.GetZIndex(border) != (frozen ? 1 : 0))
                    Panel.SetZIndex(border, frozen ? 1 : 0);
                if (frozen && border.Background == null)
                    border.Background = SystemColors.WindowBrush;
            }
        }

        // The cells the scrolled view shows: the first and last data rows (Row..Row2) and the first
        // shown column (Column) that lie at least partly inside the viewport; -1 when none.
        public CellRange ViewRange
        {
            get
            {
                List<Column> visible = _columns.Where(c => c.Visible).ToList();
                int row = -1, row2 = -1, column = -1;
                double y = 0;
                for (int r = 0; r < _cells.RowDefinitions.Count; r++)
                {
                    double height = _cells.RowDefinitions[r].ActualHeight;
                    if (r > 0 && y + height > _scroll.VerticalOffset && y < _scroll.VerticalOffset + _scroll.ViewportHeight)
                    {
                        if (row < 0)
                            row = r - 1;
                        row2 = r - 1;
                    }
                    y += height;
                }
                double x = 0;
                for (int c = 0; c < _cells.ColumnDefinitions.Count && c < visible.Count; c++)
                {
                    double width = _cells.ColumnDefinitions[c].ActualWidth;
                    if (column < 0 && x + width > _scroll.HorizontalOffset && x < _scroll.HorizontalOffset + _scroll.ViewportWidth)
                        column = _columns.IndexOf(visible[c]);
                    x += width;
                }
                return new CellRange(row, column) { Row2 = row2 };
            }
        }
    }

    public enum CellType
    {
        Cell,
        ColumnHeader
    }

    // A cell position: Row is the index in Rows (-1 for the header), Column the index in Columns.
    public class CellRange
    {
        private static readonly DependencyProperty RangeProperty =
            DependencyProperty.RegisterAttached("Range", typeof(CellRange), typeof(CellRange), new PropertyMetadata(null));

        internal CellRange(int row, int column)
        {
            Row = row;
            Column = column;
        }

        // The range of the grid cell that holds the element.
        public CellRange(FrameworkElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            DependencyObject current = element;
            CellRange range = null;
            while (current != null && (range = Of(current)) == null)
                current = VisualTreeHelper.GetParent(current);
            if (range == null)
                throw new ArgumentException("The element is not inside a grid cell.", "element");
            Row = range.Row;
            Column = range.Column;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }

        internal static CellRange Of(DependencyObject element)
        {
            return (CellRange)element.GetValue(RangeProperty);
        }

        internal static void Set(DependencyObject element, CellRange range)
        {
            element.SetValue(RangeProperty, range);
        }

        // The last row of the range (Row is the first).
        public int Row2 { get; internal set; }
    }
}
