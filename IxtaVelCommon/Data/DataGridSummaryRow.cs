using System.Collections.Generic;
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
    }

    /// <summary>
    /// The total of one summed column.
    /// </summary>
    public class ComputeValue
    {
        public double Value { get; set; }
    }
}
