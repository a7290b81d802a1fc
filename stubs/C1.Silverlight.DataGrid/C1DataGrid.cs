// Stand-in for the ComponentOne C1.Silverlight.DataGrid C1DataGrid: WPF's DataGrid with the C1
// shape the module uses: columns found by name, rows as DataGridRow objects (DataItem, Presenter),
// bottom rows shown below the rows (each cell as the row's GetBottomCellText gives it), cells found from an element inside them, and C1-style LoadingRow, SelectionChanged,
// SelectionMode and LoadedRowDetailsPresenter. Auto-generated columns become C1 text columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfDataGrid = System.Windows.Controls.DataGrid;
using WpfCell = System.Windows.Controls.DataGridCell;
using WpfBoundColumn = System.Windows.Controls.DataGridBoundColumn;

namespace C1.Silverlight.DataGrid
{
    public class C1DataGrid : WpfDataGrid
    {
        public static readonly DependencyProperty CanUserFilterProperty =
            DependencyProperty.Register("CanUserFilter", typeof(bool), typeof(C1DataGrid), new PropertyMetadata(true));
        public static readonly DependencyProperty CanUserGroupProperty =
            DependencyProperty.Register("CanUserGroup", typeof(bool), typeof(C1DataGrid), new PropertyMetadata(false));

        private readonly DataGridColumnCollection _columns;
        private readonly DataGridRowCollection _rows;
        private readonly Collection<DataGridRow> _bottomRows = new Collection<DataGridRow>();
        private readonly StackPanel _bottomPanel = new StackPanel();

        public new event EventHandler<DataGridRowEventArgs> LoadingRow;
        public new event EventHandler<DataGridSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<DataGridRowDetailsEventArgs> LoadedRowDetailsPresenter;

        public C1DataGrid()
        {
            _columns = new DataGridColumnCollection(base.Columns);
            _rows = new DataGridRowCollection(this);
            base.LoadingRow += (s, e) => LoadingRow?.Invoke(this, new DataGridRowEventArgs(new DataGridRow(this, e.Row.Item)));
            LoadingRowDetails += (s, e) => LoadedRowDetailsPresenter?.Invoke(this, new DataGridRowDetailsEventArgs(new DataGridRow(this, e.Row.Item), e.DetailsElement));
            LayoutUpdated += (s, e) => RefreshBottomRows();
        }

        // The bottom rows go below the scrolled rows, so they stay in view.
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ScrollViewer viewer = GetTemplateChild("DG_ScrollViewer") as ScrollViewer;
            Border border = viewer == null ? null : VisualTreeHelper.GetParent(viewer) as Border;
            if (border == null)
                return;
            border.Child = null;
            DockPanel dock = new DockPanel();
            DockPanel.SetDock(_bottomPanel, Dock.Bottom);
            dock.Children.Add(_bottomPanel);
            dock.Children.Add(viewer);
            border.Child = dock;
        }

        // One line of cells per bottom row, each as wide as its column; values that are unchanged
        // are not set again, so this ends the layout passes it follows.
        private void RefreshBottomRows()
        {
            List<System.Windows.Controls.DataGridColumn> lstColumns = base.Columns.OrderBy(c => c.DisplayIndex).ToList();
            while (_bottomPanel.Children.Count > _bottomRows.Count)
                _bottomPanel.Children.RemoveAt(_bottomPanel.Children.Count - 1);
            for (int iRow = 0; iRow < _bottomRows.Count; iRow++)
            {
                if (_bottomPanel.Children.Count <= iRow)
                    _bottomPanel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal });
                StackPanel cells = (StackPanel)_bottomPanel.Children[iRow];
                cells.Margin = new Thickness(RowHeaderActualWidth, 0, 0, 0);
                while (cells.Children.Count > lstColumns.Count)
                    cells.Children.RemoveAt(cells.Children.Count - 1);
                for (int iColumn = 0; iColumn < lstColumns.Count; iColumn++)
                {
                    if (cells.Children.Count <= iColumn)
                        cells.Children.Add(new TextBlock { TextAlignment = TextAlignment.Right, FontWeight = FontWeights.Bold });
                    TextBlock cell = (TextBlock)cells.Children[iColumn];
                    cell.Width = lstColumns[iColumn].ActualWidth;
                    cell.Visibility = lstColumns[iColumn].Visibility;
                    DataGridColumn column = lstColumns[iColumn] as DataGridColumn;
                    cell.Text = column == null ? string.Empty : _bottomRows[iRow].GetBottomCellText(column, Items);
                }
            }
        }

        public new DataGridColumnCollection Columns
        {
            get { return _columns; }
        }

        public DataGridRowCollection Rows
        {
            get { return _rows; }
        }

        public Collection<DataGridRow> BottomRows
        {
            get { return _bottomRows; }
        }

        public int FrozenBottomRowsCount { get; set; }

        public new DataGridSelectionMode SelectionMode
        {
            get { return base.SelectionMode == System.Windows.Controls.DataGridSelectionMode.Single ? DataGridSelectionMode.SingleRow : DataGridSelectionMode.MultiRow; }
            set { base.SelectionMode = value == DataGridSelectionMode.SingleRow ? System.Windows.Controls.DataGridSelectionMode.Single : System.Windows.Controls.DataGridSelectionMode.Extended; }
        }

        public bool CanUserFilter
        {
            get { return (bool)GetValue(CanUserFilterProperty); }
            set { SetValue(CanUserFilterProperty, value); }
        }

        public bool CanUserGroup
        {
            get { return (bool)GetValue(CanUserGroupProperty); }
            set { SetValue(CanUserGroupProperty, value); }
        }

        // The cell holding the given element, or null when it is not inside a cell of this grid.
        public DataGridCell GetCellFromFrameworkElement(FrameworkElement element)
        {
            DependencyObject current = element;
            while (current != null && !(current is WpfCell))
                current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
            WpfCell cell = current as WpfCell;
            if (cell == null)
                return null;
            DataGridRowPresenter presenter = ItemsControl.ContainerFromElement(this, cell) as DataGridRowPresenter;
            if (presenter == null)
                return null;
            return new DataGridCell(new DataGridRow(this, presenter.Item), cell.Column as DataGridColumn);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRowPresenter();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectionChanged?.Invoke(this, new DataGridSelectionChangedEventArgs());
        }

        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            WpfBoundColumn generated = e.Column as WpfBoundColumn;
            if (generated != null)
                e.Column = new DataGridTextColumn { Name = e.PropertyName, Header = e.Column.Header, Binding = generated.Binding };
            base.OnAutoGeneratingColumn(e);
        }
    }

    public enum DataGridSelectionMode
    {
        SingleRow,
        MultiRow
    }

    // The visual row: WPF's DataGridRow under the C1 name.
    public class DataGridRowPresenter : System.Windows.Controls.DataGridRow
    {
    }

    // A row of the grid as an object: the item it shows and, while it is on screen, its presenter.
    public class DataGridRow
    {
        private readonly C1DataGrid _grid;
        private readonly object _item;

        public DataGridRow()
        {
        }

        internal DataGridRow(C1DataGrid grid, object item)
        {
            _grid = grid;
            _item = item;
        }

        public object DataItem
        {
            get { return _item; }
        }

        public DataGridRowPresenter Presenter
        {
            get { return _grid == null ? null : _grid.ItemContainerGenerator.ContainerFromItem(_item) as DataGridRowPresenter; }
        }

        // Whether the row's details show (collapsed while the row is off screen).
        public Visibility DetailsVisibility
        {
            get { DataGridRowPresenter p = Presenter; return p == null ? Visibility.Collapsed : p.DetailsVisibility; }
        }

        // What a bottom row shows under the column, given the rows the grid shows; a totals row
        // overrides it.
        public virtual string GetBottomCellText(DataGridColumn column, IEnumerable items)
        {
            return string.Empty;
        }
    }

    public class DataGridRowCollection
    {
        private readonly C1DataGrid _grid;

        internal DataGridRowCollection(C1DataGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.Items.Count; }
        }

        public DataGridRow this[int index]
        {
            get { return new DataGridRow(_grid, _grid.Items[index]); }
        }

        // The row of a data item (NetPosition recolours the row of an updated item).
        public DataGridRow this[object item]
        {
            get { return new DataGridRow(_grid, item); }
        }
    }

    public class DataGridCell
    {
        internal DataGridCell(DataGridRow row, DataGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public DataGridRow Row { get; private set; }
        public DataGridColumn Column { get; private set; }
    }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow row)
        {
            Row = row;
        }

        public DataGridRow Row { get; private set; }
    }

    public class DataGridRowDetailsEventArgs : EventArgs
    {
        public DataGridRowDetailsEventArgs(DataGridRow row, FrameworkElement detailsElement)
        {
            Row = row;
            DetailsElement = detailsElement;
        }

        public DataGridRow Row { get; private set; }
        public FrameworkElement DetailsElement { get; private set; }
    }

    public class DataGridSelectionChangedEventArgs : EventArgs
    {
    }
}
