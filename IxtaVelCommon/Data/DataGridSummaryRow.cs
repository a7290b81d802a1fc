using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Common
{
    /// <summary>
    /// The totals row kept at the bottom of a grid: one running total per summed column.
    /// </summary>
    public class DataGridSummaryRow : DataGridRow
    {
        public DataGridSummaryRow()
        {
            Summaries = new Dictionary<DataGridColumn, ComputeValue>();
        }

        public Dictionary<DataGridColumn, ComputeValue> Summaries { get; private set; }

        /// <summary>
        /// When set, the totals follow the rows that a filter leaves visible.
        /// </summary>
        public bool UpdateWhenFilters { get; set; }

        /// <summary>
        /// Moves the total of the column by the change of one row's MTM; a column without a summary is left alone.
        /// </summary>
        public void UpdateSummaryMTM(DataGridColumn column, double dblChange)
        {
            ComputeValue computeValue;
            if (column != null && Summaries.TryGetValue(column, out computeValue))
                computeValue.Value += dblChange;
        }

        /// <summary>
        /// The total of a summed column over the rows the grid shows, with two decimals; empty under
        /// other columns.
        /// </summary>
        public override string GetBottomCellText(DataGridColumn column, IEnumerable items)
        {
            ComputeValue computeValue;
            if (column == null || !Summaries.TryGetValue(column, out computeValue))
                return string.Empty;
            computeValue.Compute(items, column.Name);
            return computeValue.Value.ToString("0.00");
        }
    }

    /// <summary>
    /// The total of one summed column.
    /// </summary>
    public class ComputeValue
    {
        public double Value { get; set; }

        /// <summary>
        /// Sums the rows' property of the column's name; a value that is no number counts nothing.
        /// </summary>
        public void Compute(IEnumerable items, string strColumnName)
        {
            double dblTotal = 0;
            double dblValue;
            foreach (object objItem in items)
            {
                PropertyInfo piProperty = objItem == null ? null : objItem.GetType().GetProperty(strColumnName);
                if (piProperty != null && double.TryParse(Convert.ToString(piProperty.GetValue(objItem, null)), out dblValue))
                    dblTotal += dblValue;
            }
            Value = dblTotal;
        }
    }
}
