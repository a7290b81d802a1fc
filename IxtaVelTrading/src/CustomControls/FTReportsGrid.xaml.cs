using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using C1.Silverlight.DataGrid;
using IxtaVel.Common;
using DataGridBoundColumn = C1.Silverlight.DataGrid.DataGridBoundColumn;

namespace IxtaVel.Trading.CustomControls
{
    /// <summary>
    /// The reports' grid: a refresh button, a filter switch, the data grid and a busy overlay.
    /// SetDataGridProperties builds one column per report column and binds the rows of "TBData".
    /// </summary>
    public partial class FTReportsGrid : UserControl
    {
        public FTReportsGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are named and bound by ModifiedName (the row property), headed by ActualName;
        /// numeric types get a numeric column, and a column whose name keys a cell template in the
        /// resources of the screen holding the grid gets a template column showing it.
        /// </summary>
        public void SetDataGridProperties(List<GridDataColumn> lstGridDataColumns, Dictionary<string, IEnumerable> dataSources)
        {
            c1DGReports.ItemsSource = null;
            c1DGReports.Columns.Clear();
            foreach (GridDataColumn gdc in lstGridDataColumns)
            {
                DataTemplate objCellTemplate = TryFindResource(gdc.ModifiedName) as DataTemplate;
                DataGridColumn column;
                if (objCellTemplate != null)
                    column = new DataGridTemplateColumn { CellTemplate = objCellTemplate };
                else
                    column = IsNumeric(gdc.DataType) ? (DataGridBoundColumn)new DataGridNumericColumn() : new DataGridTextColumn();
                column.Name = gdc.ModifiedName;
                column.Header = gdc.ActualName;
                if (column is DataGridBoundColumn)
                    ((DataGridBoundColumn)column).Binding = new Binding(gdc.ModifiedName);
                column.Visibility = gdc.Visible;
                column.CanUserSort = gdc.Sortable;
                column.CanUserFilter = gdc.Filterable;
                if (gdc.Sortable)
                    column.SortMemberPath = gdc.ModifiedName;
                c1DGReports.Columns.Add(column);
            }
            IEnumerable rows;
            if (dataSources != null && dataSources.TryGetValue("TBData", out rows))
                c1DGReports.ItemsSource = rows;
        }

        private void FilterChecked_Changed(object sender, RoutedEventArgs e)
        {
            c1DGReports.CanUserFilter = FilterChecked.IsChecked == true;
        }

        private static bool IsNumeric(Type type)
        {
            if (type == null)
                return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }
}
