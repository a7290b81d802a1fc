using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// The columns and rows that the report grids show, built from an SLDataSet.
    /// </summary>
    public class GridDataTable
    {
        public GridDataTable()
        {
            lstGridDataRows = new List<GridDataRow>();
            lstGridDataColumns = new List<GridDataColumn>();
        }

        public List<GridDataRow> lstGridDataRows { get; private set; }

        public List<GridDataColumn> lstGridDataColumns { get; private set; }

        /// <summary>
        /// Builds the grid table from the first table of the data set: one grid column per data column
        /// (ID, names and row key all the column name), one grid row per data row with the values as sent.
        /// When ToBeDividedByDecimalLocator is set, the numeric values of Double, Single or Decimal columns are
        /// divided by the row's decimal locator (nDecimalLocator, DecimalLocator or 399, the first present).
        /// Returns null when slds is null.
        /// </summary>
        public static GridDataTable GenerateGridDataTable(SLDataSet slds, bool ToBeDividedByDecimalLocator)
        {
            if (slds == null)
                return null;

            GridDataTable gridDataTable = new GridDataTable();
            SLDataTable table = slds.Tables.First().Value;

            foreach (SLDataColumn column in table.Columns.Values)
            {
                GridDataColumn gridDataColumn = new GridDataColumn();
                gridDataColumn.ID = column.ColumnName;
                gridDataColumn.ActualName = column.ColumnName;
                gridDataColumn.ModifiedName = column.ColumnName;
                gridDataColumn.DataType = (String.IsNullOrEmpty(column.FullTypeName) ? null : Type.GetType(column.FullTypeName)) ?? typeof(String);
                gridDataColumn.FilterType = FilterType.String;
                gridDataColumn.Filterable = true;
                gridDataColumn.Sortable = true;
                gridDataTable.lstGridDataColumns.Add(gridDataColumn);
            }

            if (table.Rows != null)
            {
                foreach (SLDataRow row in table.Rows.Values)
                {
                    double dDecimalLocator = 0;
                    if (ToBeDividedByDecimalLocator)
                    {
                        object objLocator;
                        if (row.TryGetValue("nDecimalLocator", out objLocator) || row.TryGetValue("DecimalLocator", out objLocator) || row.TryGetValue("399", out objLocator))
                            Double.TryParse(Convert.ToString(objLocator), out dDecimalLocator);
                    }

                    GridDataRow gridDataRow = new GridDataRow();
                    foreach (KeyValuePair<string, object> cell in row)
                    {
                        object value = cell.Value;
                        double dValue;
                        if (dDecimalLocator > 0 && IsFractionalColumn(gridDataTable.lstGridDataColumns, cell.Key)
                            && Double.TryParse(Convert.ToString(value), out dValue))
                            value = dValue / dDecimalLocator;
                        gridDataRow[cell.Key] = value;
                    }
                    gridDataTable.lstGridDataRows.Add(gridDataRow);
                }
            }

            return gridDataTable;
        }

        private static bool IsFractionalColumn(List<GridDataColumn> columns, string columnName)
        {
            GridDataColumn column = columns.FirstOrDefault(x => x.ModifiedName == columnName);
            return column != null && (column.DataType == typeof(Double) || column.DataType == typeof(Single) || column.DataType == typeof(Decimal));
        }
    }

    /// <summary>
    /// One grid row: the cell values keyed by the column's ModifiedName.
    /// </summary>
    public class GridDataRow : Dictionary<string, object>
    {
    }

    /// <summary>
    /// How a grid column is filtered.
    /// </summary>
    public enum FilterType
    {
        String
    }

    /// <summary>
    /// One grid column: ID is the service's column key, ActualName the header, ModifiedName the row key
    /// and bound property name.
    /// </summary>
    public class GridDataColumn
    {
        // held as an int so that the class loads without the WPF assemblies; Visible is a Visibility
        private int visible;

        public GridDataColumn()
        {
        }

        public GridDataColumn(string id, string actualName, string modifiedName, bool filterable, Visibility visible, bool sortable)
        {
            ID = id;
            ActualName = actualName;
            ModifiedName = modifiedName;
            Filterable = filterable;
            Visible = visible;
            Sortable = sortable;
        }

        public string ID { get; set; }

        public string ActualName { get; set; }

        public string ModifiedName { get; set; }

        public Type DataType { get; set; }

        public FilterType FilterType { get; set; }

        public bool Filterable { get; set; }

        public bool Sortable { get; set; }

        public Visibility Visible
        {
            get { return (Visibility)visible; }
            set { visible = (int)value; }
        }
    }
}
