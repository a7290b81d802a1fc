// Stand-in for the ComponentOne C1.Silverlight.FlexGrid CellFactory: fills each cell's Border
// (the column's CellTemplate, or a text bound to the column's Binding on the row's item), lets
// subclasses style it, and clears it when the grid drops it. Subclasses override the virtuals.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace C1.Silverlight.FlexGrid
{
    public class CellFactory
    {
        private static readonly Brush HeaderBackground = Brushes.Gainsboro;
        private static readonly Thickness CellPadding = new Thickness(3, 1, 3, 1);

        public virtual void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange range)
        {
            Row row = grid.Rows[range.Row];
            Column column = grid.Columns[range.Column];
            bdr.DataContext = row.DataItem;
            bdr.Padding = CellPadding;
            if (column.CellTemplate != null)
            {
                bdr.Child = new ContentPresenter { Content = row.DataItem, ContentTemplate = column.CellTemplate, HorizontalAlignment = column.HorizontalAlignment };
                return;
            }
            TextBlock text = new TextBlock { HorizontalAlignment = column.HorizontalAlignment };
            if (column.Foreground != null)
                text.Foreground = column.Foreground;
            if (column.Binding != null)
                text.SetBinding(TextBlock.TextProperty, column.Binding);
            bdr.Child = text;
        }

        internal void CreateColumnHeaderContent(C1FlexGrid grid, Border bdr, CellRange range)
        {
            bdr.Padding = CellPadding;
            bdr.Background = HeaderBackground;
            bdr.Child = new TextBlock { Text = grid.Columns[range.Column].Header ?? grid.Columns[range.Column].ColumnName, FontWeight = FontWeights.Bold };
        }

        // Called after the grid has set the cell's selection background.
        public virtual void ApplyCellStyles(C1FlexGrid grid, CellType cellType, CellRange range, Border bdr)
        {
        }

        public virtual void DisposeCell(C1FlexGrid grid, CellType cellType, FrameworkElement cell)
        {
            Border bdr = cell as Border;
            if (bdr != null)
            {
                bdr.Child = null;
                bdr.DataContext = null;
            }
        }
    }
}
